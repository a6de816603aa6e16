/*
 * Pairs a name with a value of any type; Faktura keeps a list of these.
 */
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    public class ValuesItems
    {
        public string Name { get; set; }

        public object Item { get; set; }
    }
}
