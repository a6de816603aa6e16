/*
 * Wraps one JPK VAT code stored as the text content of its own XML element.
 */
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    public class KodJpkVatClass
    {
        [XmlText()]
        public string Text { get; set; } = string.Empty;
    }
}
