/*
 * Account number kept as element text; ToString returns just that text.
 */
using DalreFen.DaneFaktury.Attributes;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    public class NumerKontaClass : BasePositionItem
    {
        [XmlText()]
        public string Text { get; set; } = string.Empty;

        public override string ToString()
        {
            return Text;
        }
    }
}
