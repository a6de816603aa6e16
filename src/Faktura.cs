/*
 * Defines the invoice model that is written to and read from XML. DataElement keeps a date as raw
 * text and parses it on demand. Faktura builds every nested part in its constructor, tags chosen
 * properties with an Analize data type and order index and others with IgnoreCompare, and maps its
 * two stored counterparties to buyer and seller according to Typ. FakturaOK and Check test whether
 * the core fields are filled in, and SerializeObject and DeserializeXml convert between the object
 * and XML text.
 */
using DalreFen.DaneFaktury.Attributes;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Decides which stored counterparty is the buyer and which is the seller; Zakup, value 0, is
    /// also the default Typ of a new Faktura.
    /// </summary>
    public enum RejestrTyp
    {
        Zakup = 0,
        Sprzedaz = 10
    }

    [Serializable]
    public class DataElement : BasePositionItem
    {
        /// <summary>
        /// TryParseExact accepts the text only if it matches one of these patterns exactly; with
        /// DateTimeStyles.None, surrounding spaces or an appended time make the text unparseable.
        /// </summary>
        readonly string[] formats = new[] {"d/M/yyyy","dd/MM/yyyy", "dd-MM-yyyy", "dd-M-yyyy", "yy-MM-dd", "yyyy-MM-dd", "dd.MM.yyyy", "dd.MM.yy", "yy.MM.dd", "d-MM-yyyy" };

        /// <summary>
        /// The date is kept exactly as entered, so invalid text survives a save and reload and only
        /// DataVal reports that it cannot be read.
        /// </summary>
        [XmlElement("data")]
        [IgnoreCompare(true)]
        public string Data { get; set; }

        /// <summary>
        /// Computed on every read from Data; it has no setter, so changing the date means changing
        /// Data.
        /// </summary>
        public DateTime? DataVal
        {
            get
            {
                if (string.IsNullOrEmpty(Data))
                {
                    return null;
                }

                // Empty or unmatched text gives null rather than an exception, which is what
                // FakturaOK and Check test for.
                if (DateTime.TryParseExact(Data, formats, new System.Globalization.CultureInfo("pl-PL"), System.Globalization.DateTimeStyles.None, out DateTime result))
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

    [Serializable]
    public class Faktura
    {
        /// <summary>
        /// Every nested object is created here, so the checks below can dereference them on a fresh
        /// invoice, and elements missing from the XML keep these defaults after deserialization.
        /// </summary>
        public Faktura()
        {
            Kontrahent = new Kontrahent();
            Kontrahent2 = new Kontrahent();
            Data = new DataElement();
            DataDostawy = new DataElement();
            NrFaktury = new NrFakturyClass();
            Platnosc = new PlatnoscClass();
            PozycjeFvat = new PozycjeFvat();
            Termin = new TerminClass();
            Kategoria = new KategoriaClass();
            KategoriaEva = new KategoriaClass();
            MultiPage = 0;
            Items = new List<ValuesItems>();
            NumerRejestracyjny = new NrRejestracyjnyClass();
            NumerKonta = new NumerKontaClass();
            KodyJpkVAT = new List<KodJpkVatClass>();
            PozycjeDetails = new List<PozycjaDetail>();
        }

        public RejestrTyp Typ { get; set; }


        [XmlElement("Correct")]
        [IgnoreCompare(true)]
        public bool IsCorrect { get; set; }


        /// <summary>
        /// Analyzed as the NIP data type with order index 40, ahead of the default 50.
        /// </summary>
        [XmlElement("Kontrahent")]
        [Analize(AnalizeDataType.NIP, 40)]
        public Kontrahent Kontrahent { get; set; }
        

        /// <summary>
        /// For Zakup the buyer is Kontrahent2; for Sprzedaz or any other Typ value it is
        /// Kontrahent.
        /// </summary>
        [XmlIgnore]
        public Kontrahent Nabywca
        {
            get
            {
                switch (Typ)
                {
                    case RejestrTyp.Zakup:
                        return this.Kontrahent2;
                    default:
                        return this.Kontrahent;
                }
            }
        }


        /// <summary>
        /// For Sprzedaz the seller is Kontrahent2; for Zakup or any other value it is Kontrahent,
        /// so a Typ outside the enum makes both getters return the same object.
        /// </summary>
        [XmlIgnore]
        public Kontrahent Sprzedawca
        {
            get
            {
                switch (Typ)
                {
                    case RejestrTyp.Sprzedaz:
                        return this.Kontrahent2;
                    default:
                        return this.Kontrahent;
                }
            }
        }

        /// <summary>
        /// Has no Analize attribute, so only Kontrahent takes part in the NIP analysis.
        /// </summary>
        public Kontrahent Kontrahent2 { get; set; }

        [XmlElement("Platnik")]
        [IgnoreCompare(true)]
        public string Platnik { get; set; }


        /// <summary>
        /// No order index is given, so the attribute's default of 50 applies.
        /// </summary>
        [XmlElement("Data")]
        [Analize(AnalizeDataType.DataWystawienia)]
        public DataElement Data { get; set; }


        [XmlElement("DataDostawy")]
        [Analize(AnalizeDataType.DataDostawy)]
        public DataElement DataDostawy { get; set; }


        [XmlElement("NrFaktury")]
        [Analize(AnalizeDataType.NumerFaktury)]
        public NrFakturyClass NrFaktury { get; set; }


        [XmlElement("Platnosc")]
        [Analize(AnalizeDataType.FormaPlatnosci)]
        public PlatnoscClass Platnosc { get; set; }


        /// <summary>
        /// rejestr zakupu/sprzedaży, który był w użyciu, gdy wychodzimy z OCR-a (w momencie zapisania faktury) - przechowywana żeby nie było problemów z domyślnym rejestrem w przypadku zmiany null
        /// </summary>
        [XmlElement("Rejestr")]
        public string Rejestr { get; set; } = string.Empty;

        [XmlElement("Kategoria")]
        [IgnoreCompare(true)]
        public KategoriaClass Kategoria { get; set; }


        [XmlElement("KategoriaEva")]
        [IgnoreCompare(true)]
        public KategoriaClass KategoriaEva { get; set; }


        /// <summary>
        /// Set to 0 in the constructor.
        /// </summary>
        [XmlElement("multi_page")]
        [IgnoreCompare(true)]
        public int MultiPage { get; set; }


        /// <summary>
        /// Not set in the constructor, so a new invoice has a null Currency and ForeignInvoice
        /// reports true for it.
        /// </summary>
        [XmlElement("currency")]
        [IgnoreCompare(true)]
        [Analize(AnalizeDataType.Waluta)]
        public string Currency { get; set; }


        [XmlElement("Waluta")]
        public object WaluteId { get; set; }


        [XmlElement("isInverted_VAT")]
        [IgnoreCompare(true)]
        public bool IsInverted { get; set; }


        [XmlElement("nr_rej")]
        [IgnoreCompare(true)]
        [Analize(AnalizeDataType.NrRejestracyjny)]
        public NrRejestracyjnyClass NumerRejestracyjny { get; set; }


        /// <summary>
        /// Order index 100 is the highest index among the properties shown here.
        /// </summary>
        [XmlElement("Pozycje")]
        [Analize(AnalizeDataType.PozycjeVat, 100)]
        public PozycjeFvat PozycjeFvat { get; set; }


        /// <summary>
        /// Starts as true; the value from the XML replaces it only when the element is present, and
        /// the same holds for JPK_FA.
        /// </summary>
        [XmlElement("RozlWVAT")]
        public bool RozliczajWDeklaracjiVAT { get; set; } = true;


        [XmlElement("JPK_FA")]
        public bool JPK_FA { get; set; } = true;


        /// <summary>
        /// Shares order index 40 with Kontrahent.
        /// </summary>
        [XmlElement("Korekta")]
        [Analize(AnalizeDataType.Korekta, 40)]
        public bool IsKorekta { get; set; }


        [XmlElement("KorektaNumer")]
        public string KorektaNumer { get; set; }


        [XmlElement("Ewidencja")]
        public object EwidencjaId { get; set; }


        [XmlElement("Rodzaj")]
        public object RodzajId { get; set; }


        [XmlElement("Odliczenia")]
        public object Odliczenia { get; set; }


        [XmlElement("PrzypSzczeg")]
        public object PrzypadekSzczegolny { get; set; }


        /// <summary>
        /// Order index 60 places it after the properties that use the default 50.
        /// </summary>
        [XmlElement("Termin")]
        [Analize(AnalizeDataType.TerminPlatnosci, 60)]
        public TerminClass Termin { get; set; }


        [XmlElement("NumerKonta")]
        [Analize(AnalizeDataType.NumerKonta)]
        public NumerKontaClass NumerKonta { get; set; }


        /// <summary>
        /// The dates from here to OkresVAT are kept as plain strings and nothing in this class
        /// parses them.
        /// </summary>
        [XmlElement("DataWplywu")]
        public string DataWplywu { get; set; }


        [XmlElement("DataZakupu")]
        public string DataZakupu { get; set; }


        [XmlElement("Zaplacono")]
        public bool Zaplacono { get; set; }


        [XmlElement("DataWystawienia")]
        public string DataWystawienia { get; set; }


        [XmlElement("ObowiazekPodatkowy")]
        public string ObowiazekPodatkowy { get; set; }


        [XmlElement("DataOperacji")]
        public string DataOperacji { get; set; }


        [XmlElement("PrawoDoOdliczenia")]
        public string PrawoDoOdliczenia { get; set; }


        [XmlElement("DataKursu")]
        public string DataKursu { get; set; }


        [XmlElement("OkresVAT")]
        public string OkresVAT { get; set; }


        [XmlElement("MetodaKasowa")]
        [Analize(AnalizeDataType.MetodaKasowa)]
        public bool MetodaKasowa { get; set; }


        [XmlElement("VatRozlUslugodawca")]
        public bool VatRozlUslugodawca { get; set; }


        /// <summary>
        /// The XML element name differs from the property name, so the stored element is
        /// RodzajTransakcji.
        /// </summary>
        [XmlElement("RodzajTransakcji")]
        public int Export { get; set; }


        [XmlElement("MPP")]
        [Analize(AnalizeDataType.Mpp)]
        public bool MPP { get; set; }

        /// <summary>
        /// Exact, case-sensitive comparison: "pln", an empty string or null all count as foreign.
        /// </summary>
        [XmlIgnore]
        public bool ForeignInvoice { get { return Currency != "PLN"; } }

        public bool TerminCheck { get; set; }

        public bool VatRozliczanyPrzezUslugobiorce { get; set; }

        /// <summary>
        /// Requires a readable issue date, a non-empty invoice number, payment method and NIP;
        /// unlike Check it does not look at VAT lines or the due date and has no try/catch.
        /// </summary>
        public bool FakturaOK()
        {
            if (Data.DataVal != null 
                && NrFaktury.FlagaNrFaktury 
                && Platnosc.FlagaPlatnosc 
                && Kontrahent.FlagaNip)
            {
                return true;
            }

            return false;
        }

        [XmlElement("NieKsiegowac")]
        public bool NiePodlegaKsiegowaniu { get; set; }


        [XmlElement("PlatnoscVatPLN")]
        public bool PlatnoscVatPLN { get; set; }

        public DateTime? DataZaplaty { get; set; }

        /// <summary>
        /// The attribute on the list writes each item as a separate Values element, with no
        /// wrapping element around them.
        /// </summary>
        [XmlElement("Values")]
        public List<ValuesItems> Items { get; set; }

        [XmlElement("KodyJpkVat")]
        [Analize(AnalizeDataType.KodyJpkVAT)]
        public List<KodJpkVatClass> KodyJpkVAT { get; set; }


        [XmlIgnore]
        public string KodyJpkVATString
        {
            // Two codes with texts A and B give "A, B"; an empty list gives an empty string and a
            // null list gives "-----".
            get { return KodyJpkVAT != null ? String.Join(", ", KodyJpkVAT.Select(x => x.Text)) : "-----"; }
        }


        [XmlElement("PozycjeDetails")]
        public List<PozycjaDetail> PozycjeDetails { get; set; }

        [XmlElement("Opis")]
        public string Opis { get; set; } = string.Empty;

        public string Uwagi { get; set; } = string.Empty;

        public string MiejsceWystawienia { get; set; } = string.Empty;

        /// <summary>
        /// Applies the FakturaOK conditions plus a VAT line check and, for transfer payments, a due
        /// date check; any exception during the checks, such as from a null nested object, yields
        /// false.
        /// </summary>
        public bool Check()
        {
            try
            {
                bool pozycjeOk = true;

                // An empty array sets the flag and the next index into it throws, which the catch
                // turns into false, so the result is the same either way.
                if (PozycjeFvat.PozycjaNr.Length == 0)
                {
                    pozycjeOk = false;
                }

                // Only the first line is checked; for example, a first line with net 0 fails the
                // invoice even if later lines have amounts.
                if (PozycjeFvat.PozycjaNr[0].KwotaNetto == 0)
                {
                    pozycjeOk = false;
                }

                bool res = Data.DataVal != null
                    && NrFaktury.FlagaNrFaktury
                    && Platnosc.FlagaPlatnosc
                    && Kontrahent.FlagaNip
                    && pozycjeOk;

                // FlagaPlatnosc being true guarantees Platnosc is non-empty before Equals; the
                // match is case-sensitive, so "Przelew" does not require a due date.
                if (Platnosc.FlagaPlatnosc && Platnosc.Platnosc.Equals("przelew"))
                {
                    // A due date such as "14 dni" does not parse, DataVal is null, and the invoice
                    // fails the check.
                    res &= Termin.DataVal.HasValue;
                }

                return res;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Metoda serializuje Object do zwyklego stringa, którego potem mozesz stracic w javie lub innym zrodle
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public static string SerializeObject(object f)
        {
            // The serializer is built for the runtime type of the argument, so a subclass is
            // written with its own members; a null argument throws inside the try and produces an
            // empty string.
            try
            {
                var serializer = new XmlSerializer(f.GetType());
                using var sww = new StringWriter();
                serializer.Serialize(sww, f);
                return sww.ToString();
            }
            catch (Exception)
            {
                // Callers get an empty string on any failure and no exception.
                return string.Empty;
            }
        }

        /// <summary>
        /// Metoda deserializuje wcześniej zserializowany obiekt do Faktura 
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static Faktura DeserializeXml(string xml)
        {
            // Reading goes through FakturaSerializationExt, which keeps one serializer and fixed
            // reader settings.
            return FakturaSerializationExt.DeserializeXml(xml);
        }
    }
}
