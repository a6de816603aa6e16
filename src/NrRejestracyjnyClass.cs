/*
 * Registration number stored as element text, with page position attributes inherited.
 */
using DalreFen.DaneFaktury.Attributes;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    public class NrRejestracyjnyClass : BasePositionItem
    {
        [XmlText()]
        public string Text { get; set; } = string.Empty;
    }
}
