/*
 * Holds the invoice number text together with its page position, and reports whether that text is
 * non-empty.
 */
using DalreFen.DaneFaktury.Attributes;
using System;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    [Serializable]
    public class NrFakturyClass : BasePositionItem
    {
        /// <summary>
        /// Getter only; recomputed from NrFaktury on every read.
        /// </summary>
        [XmlElement("flaga_nrfaktury")]
        [IgnoreCompare(true)]
        public  bool FlagaNrFaktury
        {
            get
            {
                if (string.IsNullOrEmpty(NrFaktury))
                {
                    return false;
                }
                return true;
            }
        }

        [XmlElement("nrfaktury")]
        public string NrFaktury { get; set; } = string.Empty;

    }
}
