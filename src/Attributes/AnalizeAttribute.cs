using System;

namespace DalreFen.DaneFaktury.Attributes
{
    /// <summary>
    /// Marks a field for analysis; OrderIndex sets its order, and 50 is used when none is given.
    /// </summary>
    public class AnalizeAttribute : Attribute
    {
        public AnalizeDataType DataType { get; private set; }

        public int OrderIndex { get; private set; } = 50;

        public AnalizeAttribute(AnalizeDataType dataType)
        {
            DataType = dataType;
        }

        /// <summary>
        /// Fields given a lower index than 50, such as NIP with 40, have an order set apart from
        /// the default.
        /// </summary>
        public AnalizeAttribute(AnalizeDataType dataType, int order_index) : this(dataType)
        {
            OrderIndex = order_index;
        }
    }
}

namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Kinds of invoice field the analysis looks for.
    /// </summary>
    public enum AnalizeDataType
    {
        NIP,                // Numer fiskalny
        NumerFaktury,     // Nr faktury
        DataWystawienia,        // Data wystawienia faktury
        DataDostawy,             // Data wykonania uslugi
        TerminPlatnosci,            // Termin platnosci
        FormaPlatnosci,                    // Forma platności
        PozycjeVat,                     // Pozycje VAT
        NrRejestracyjny,                // Numer rejestracyjny
        Korekta,                        // Czy jest to korekta
        NumerKonta,                     // Numer konta
        Waluta,                         // Waluta
        Mpp,                            // MPP
        KodyJpkVAT,                     // Kody JPK VAT
        MetodaKasowa                    // Metoda kasowa
    }
}
