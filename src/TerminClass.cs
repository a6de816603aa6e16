/*
 * Payment due term kept as element text plus a day count. DataVal parses the text with the same
 * date patterns and pl-PL culture as DataElement, and returns null when the text is empty or
 * matches no pattern.
 */
using DalreFen.DaneFaktury.Attributes;

using System;
using System.Globalization;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    public class TerminClass : BasePositionItem
    {
        readonly string[] formats = new[] { "d/M/yyyy", "dd/MM/yyyy", "dd-MM-yyyy", "dd-M-yyyy", "yy-MM-dd", "yyyy-MM-dd", "dd.MM.yyyy", "dd.MM.yy", "yy.MM.dd", "d-MM-yyyy" };
        
        [XmlText()]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Independent of Name; DataVal never uses it.
        /// </summary>
        public int Dni { get; set; }

        public DateTime? DataVal
        {
            get
            {
                if (string.IsNullOrEmpty(Name))
                {
                    return null;
                }

                // Text such as "14 dni" matches no pattern and gives null.
                if (DateTime.TryParseExact(Name, formats, new CultureInfo("pl-PL"), DateTimeStyles.None, out DateTime result))
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
