/*
 * Checks the two address lines that Kontrahent builds from its address fields.
 */
using DalreFen.DaneFaktury;

using Xunit;

namespace DalreFen.DaneFaktury.Tests
{
    public class KontrahentTests
    {
        [Fact]
        public void AdresLineUlica_UsesTheStreetOrTheTownAndTheFlatWhenGiven()
        {
            // With no flat number, the street line is the street, a space and the house number.
            var kontrahent = new Kontrahent { Ulica = "Prosta", NrDomu = "12", Miejscowosc = "Warszawa" };
            Assert.Equal("Prosta 12", kontrahent.AdresLineUlica);

            // A flat number is added after a slash.
            kontrahent.NrLokalu = "4";
            Assert.Equal("Prosta 12/4", kontrahent.AdresLineUlica);

            // An empty street is replaced by the town name.
            kontrahent.Ulica = string.Empty;
            Assert.Equal("Warszawa 12/4", kontrahent.AdresLineUlica);
        }

        [Fact]
        public void AdresLineMiejscowosc_JoinsPostalCodeAndTown()
        {
            // The second line is the postal code, a space and the town.
            Assert.Equal("00-838 Warszawa", new Kontrahent { KodPocztowy = "00-838", Miejscowosc = "Warszawa" }.AdresLineMiejscowosc);
        }
    }
}
