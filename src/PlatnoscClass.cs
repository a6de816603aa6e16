/*
 * Payment method text with its page position, plus a flag that is true whenever the text is
 * non-empty.
 */
using DalreFen.DaneFaktury.Attributes;

using System;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    [Serializable]
    public class PlatnoscClass : BasePositionItem
    {
        [XmlElement("flaga_platnosc")]
        [IgnoreCompare(true)]
        public bool FlagaPlatnosc
        {
            get
            {
                if (string.IsNullOrEmpty(Platnosc))
                {
                    return false;
                }
                return true;
            }
            // The empty setter lets the flag be written to XML while read values are discarded.
            set
            {}
        }

        [XmlElement("platnosc")]
        public string Platnosc { get; set; } = string.Empty;
    }
}
