/*
 * Holds an invoice's VAT lines and computes totals over them on each read. Net total is a plain
 * sum, while the gross and VAT totals are rounded to two decimals, halves away from zero.
 */
using System;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    [Serializable]
    public class PozycjeFvat : BasePositionItem
    {
        /// <summary>
        /// Each line is written as a separate PozycjaNr element with no wrapper; the empty default
        /// gives totals of 0.
        /// </summary>
        [XmlElement("PozycjaNr")]
        public NrPozycjiClass[] PozycjaNr { get; set; } = new NrPozycjiClass[] { };

        [XmlIgnore]
        public decimal NettoRazem
        {
            get
            {
                // A null array, possible only when assigned explicitly, yields 0 instead of an
                // exception.
                if (PozycjaNr == null)
                {
                    return 0;
                }

                decimal res = 0;

                foreach (NrPozycjiClass item in PozycjaNr)
                {
                    res += item.KwotaNetto;
                }

                // Returned unrounded, unlike the other two totals.
                return res;
            }
        }

        [XmlIgnore]
        public decimal BruttoRazem
        {
            get
            {
                if (PozycjaNr == null)
                {
                    return 0;
                }

                decimal res = 0;

                foreach (NrPozycjiClass item in PozycjaNr)
                {
                    res += item.KwotaBrutto;
                }

                // Gross is summed from unrounded line amounts: net 10.004 with VAT 2.301 gives
                // 12.305, rounded to 12.31, while VatRazem is 2.30.
                return Math.Round(res, 2, MidpointRounding.AwayFromZero);
            }
        }

        [XmlIgnore]
        public decimal VatRazem
        {
            get
            {
                if (PozycjaNr == null)
                {
                    return 0;
                }

                decimal res = 0;

                foreach (NrPozycjiClass item in PozycjaNr)
                {
                    res += item.KwotaVat;
                }

                return Math.Round(res, 2, MidpointRounding.AwayFromZero);
            }
        }
    }
}
