/*
 * Detail of one invoice item: name, amounts, quantity, unit and VAT rate, with gross amount and
 * rate text computed on read and excluded from XML.
 */
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    public class PozycjaDetail
    {
        public string NazwaTowaruUslugi { get; set; } = string.Empty;

        public decimal KwotaNetto { get; set; }

        public decimal KwotaVat { get; set; }

        /// <summary>
        /// Net plus VAT, unrounded.
        /// </summary>
        [XmlIgnore]
        public decimal KwotaBrutto
        {
            get
            {
                return KwotaNetto + KwotaVat;
            }
        }

        public decimal KwotaNettoJednostkowa { get; set; }

        /// <summary>
        /// Nullable, so a missing quantity stays distinct from a quantity of zero.
        /// </summary>
        public decimal? Ilosc { get; set; }

        public string JednostkaMiary { get; set; } = string.Empty;

        public StawkaVatMob StawkaVatMob { get; set; } = StawkaVatMob.Vat23;

        [XmlIgnore]
        public string StawkaVatTxt { get { return this.StawkaVatMob.StawkaVatString(); } }

    }
}
