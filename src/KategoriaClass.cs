/*
 * Category entry with a code, a name, an external id and a new flag, each written as an XML child
 * element; only Kod lacks IgnoreCompare(true).
 */
using DalreFen.DaneFaktury.Attributes;
using System;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    [Serializable]
    public class KategoriaClass
    {
        [XmlElement("kod")]
        public string Kod { get; set; } = string.Empty;

        [XmlElement("is_new")]
        [IgnoreCompare(true)]
        public bool IsNew { get; set; }

        [XmlElement("nazwa")]
        [IgnoreCompare(true)]
        public string Nazwa { get; set; } = string.Empty;

        [XmlElement("id_fk")]
        [IgnoreCompare(true)]
        public string IdFk { get; set; } = string.Empty;
    }
}
