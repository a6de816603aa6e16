/*
 * Describes one VAT line: net and VAT amounts with a derived gross, the rate as both text and
 * enum, its page position and several id and category fields.
 */
using System;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    [Serializable]
    public class NrPozycjiClass : BasePositionItem
    {
        /// <summary>
        /// Written as the pozycjanr attribute of the line element, not as a child element.
        /// </summary>
        [XmlAttribute("pozycjanr")]
        public int LpPozycji { get; set; }

        [XmlElement("kwotanetto")]
        public decimal KwotaNetto { get; set; }

        /// <summary>
        /// Not rounded: net 100.004 and VAT 23.001 give 123.005.
        /// </summary>
        [XmlIgnore]
        public decimal KwotaBrutto {
            get
            {
                return KwotaNetto + KwotaVat;
            }
        }

        [XmlElement("kwotavat")]
        public decimal KwotaVat { get; set; }

        /// <summary>
        /// The text rate and the enum rate are separate fields; setting one does not update the
        /// other.
        /// </summary>
        [XmlElement("stawkavat")]
        public string StawkaVat { get; set; } = "23";

        [XmlElement("stawkavatmob")]
        public StawkaVatMob StawkaVatMob { get; set; } = StawkaVatMob.Vat23;

        /// <summary>
        /// Vat8 gives "8%", and members without another Description give their name.
        /// </summary>
        [XmlIgnore]
        public string StawkaVatTxt { get { return StawkaVatMob.StawkaVatString(); } }

        /// <summary>
        /// eva id wartości rodzaju zakupu
        /// </summary>
        public int RodzajZakupId { get; set; }

        /// <summary>
        /// eva id wartości raduzaju zakupu
        /// </summary>
        public int OdlcizeniaVatId { get; set; }

        /// <summary>
        /// id stawki vat
        /// </summary>
        public string StawkaVatId { get; set; } = string.Empty;

        public bool Podzielono { get; set; }

        /// <summary>
        /// Defaults to -1 while the other int fields start at 0.
        /// </summary>
        public int KolumnaKPR { get; set; } = -1;

        public string Kategoria { get; set; } = string.Empty;

        public string KategoriaOpis { get; set; } = string.Empty;

    }
}
