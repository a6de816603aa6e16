/*
 * Describes one counterparty of an invoice: identifiers, address and contact data, plus its page
 * position inherited from BasePositionItem. Kod, NIP and PESEL are the only fields without
 * IgnoreCompare(true). FlagaNip is derived from NIP, and two read-only properties build printable
 * address lines from the stored parts.
 */
using DalreFen.DaneFaktury.Attributes;

using System;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    [Serializable]
    public class Kontrahent : BasePositionItem
    {
        /// <summary>
        /// Every string field starts as an empty string rather than null, so the string operations
        /// below do not meet null on a new object.
        /// </summary>
        [XmlElement("kod")]
        public string Kod { get; set; } = string.Empty;

        [XmlElement("nip")]
        public string NIP { get; set; } = string.Empty;

        [XmlElement("pesel")]
        public string PESEL { get; set; } = string.Empty;

        [XmlElement("country_code")]
        [IgnoreCompare(true)]
        public string CountryCode { get; set; } = string.Empty;

        [XmlElement("nazwa")]
        [IgnoreCompare(true)]
        public string Nazwa { get; set; } = string.Empty;

        [XmlElement("id_fk")]
        [IgnoreCompare(true)]
        public string IdFk { get; set; } = string.Empty;

        [XmlElement("ulica")]
        [IgnoreCompare(true)]
        public string Ulica { get; set; } = string.Empty;

        [XmlElement("kod_pocztowy")]
        [IgnoreCompare(true)]
        public string KodPocztowy { get; set; } = string.Empty;

        [XmlElement("nr_domu")]
        [IgnoreCompare(true)]
        public string NrDomu { get; set; } = string.Empty;

        [XmlElement("nr_lokalu")]
        [IgnoreCompare(true)]
        public string NrLokalu { get; set; } = string.Empty;

        [XmlElement("miejscowosc")]
        [IgnoreCompare(true)]
        public string Miejscowosc { get; set; } = string.Empty;

        [XmlElement("email")]
        [IgnoreCompare(true)]
        public string Email { get; set; } = string.Empty;

        [XmlElement("telefon")]
        [IgnoreCompare(true)]
        public string Telefon { get; set; } = string.Empty;

        [XmlElement("poczta")]
        [IgnoreCompare(true)]
        public string Poczta { get; set; } = string.Empty;

        [XmlElement("gmina")]
        [IgnoreCompare(true)]
        public string Gmina { get; set; } = string.Empty;

        [XmlElement("powiat")]
        [IgnoreCompare(true)]
        public string Powiat { get; set; } = string.Empty;

        /// <summary>
        /// Czy istnieje nowopowstały kontrahent
        /// </summary>
        [XmlElement("is_new")]
        [IgnoreCompare(true)]
        public bool IsNew { get; set; }

        /// <summary>
        /// True for any non-empty NIP, with no check of its format, so a single space counts as
        /// present.
        /// </summary>
        [XmlElement("flaga_nip")]
        [IgnoreCompare(true)]
        public bool FlagaNip
        {
            get
            {
                if (string.IsNullOrEmpty(NIP))
                {
                    return false;
                }
                return true;
            }
            // The empty setter lets the flag be written to XML while any value read back from XML
            // is discarded and recomputed from NIP.
            set
            { }
        }

        /// <summary>
        /// Ulica "Polna", NrDomu "5" and NrLokalu "2" give "Polna 5/2"; with no Ulica and
        /// Miejscowosc "Wola", NrDomu "7" gives "Wola 7".
        /// </summary>
        [XmlIgnore]
        public string AdresLineUlica 
        { 
            get 
            { 
                string address = string.IsNullOrEmpty(Ulica) ? Miejscowosc : Ulica;
                // The space is always added, so an empty NrDomu leaves a trailing space.
                address += " " + NrDomu;
                if (!string.IsNullOrEmpty(NrLokalu))
                {
                    address += "/" + NrLokalu;
                }
                return address;
            }
        }

        [XmlIgnore]
        public string AdresLineMiejscowosc
        {
            get
            {
                // Joined with a single space even when both parts are empty.
                return KodPocztowy + " " + Miejscowosc;
            }
        }

    }
}
