/*
 * Checks that PozycjeFvat sums its lines into net, VAT and gross totals rounded to two places,
 * that a null line array gives zero totals, and that a VAT rate turns into its text.
 */
using DalreFen.DaneFaktury;

using Xunit;

namespace DalreFen.DaneFaktury.Tests
{
    public class VatTests
    {
        [Fact]
        public void PozycjeFvat_SumsTheLinesAndRoundsHalfAwayFromZero()
        {
            // The two VAT amounts add up to 0.005, which rounds to 0.01 when halves go away from
            // zero. Rounding halves to even would give 0.00.
            var pozycje = new PozycjeFvat
            {
                PozycjaNr = new[]
                {
                    new NrPozycjiClass { KwotaNetto = 10.000m, KwotaVat = 0.0025m },
                    new NrPozycjiClass { KwotaNetto = 0m, KwotaVat = 0.0025m }
                }
            };

            // A line's gross amount is net plus VAT and is not rounded.
            Assert.Equal(10.0025m, pozycje.PozycjaNr[0].KwotaBrutto);
            Assert.Equal(10m, pozycje.NettoRazem);
            Assert.Equal(0.01m, pozycje.VatRazem);
            // 10 net plus 0.005 VAT is 10.005, which rounds to 10.01.
            Assert.Equal(10.01m, pozycje.BruttoRazem);

            // A null line array gives zero totals without throwing.
            pozycje.PozycjaNr = null;
            Assert.Equal(0m, pozycje.NettoRazem);
            Assert.Equal(0m, pozycje.VatRazem);
            Assert.Equal(0m, pozycje.BruttoRazem);
        }

        [Fact]
        public void StawkaVatString_GivesTheDescription()
        {
            Assert.Equal("23%", StawkaVatMob.Vat23.StawkaVatString());
            // The Brak rate shows as "---".
            Assert.Equal("---", new NrPozycjiClass { StawkaVatMob = StawkaVatMob.Brak }.StawkaVatTxt);
        }
    }
}
