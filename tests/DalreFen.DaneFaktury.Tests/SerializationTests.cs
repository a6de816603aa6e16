using DalreFen.DaneFaktury;

using Xunit;

namespace DalreFen.DaneFaktury.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void SerializeObject_DeserializeXml_KeepsTheValues()
        {
            var faktura = new Faktura { Typ = RejestrTyp.Zakup, Currency = "PLN" };
            faktura.Kontrahent.NIP = "5260250274";
            faktura.Kontrahent.Nazwa = "Sprzedawca Sp. z o.o.";
            faktura.Kontrahent2.NIP = "7010001454";
            faktura.NrFaktury.NrFaktury = "FV/1/2024";
            faktura.Data.Data = "05.03.2024";
            faktura.Platnosc.Platnosc = "przelew";
            faktura.Termin.Name = "19.03.2024";
            faktura.PozycjeFvat.PozycjaNr = new[]
            {
                new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100.00m, KwotaVat = 23.00m, StawkaVatMob = StawkaVatMob.Brak }
            };
            faktura.NrFaktury.SetPosition(new HelperItems.PositionItem { X = 0.5f, PageNr = 2 });

            string xml = Faktura.SerializeObject(faktura);
            Faktura wczytana = Faktura.DeserializeXml(xml);

            Assert.Equal("5260250274", wczytana.Sprzedawca.NIP);
            Assert.Equal("Sprzedawca Sp. z o.o.", wczytana.Kontrahent.Nazwa);
            Assert.Equal("7010001454", wczytana.Nabywca.NIP);
            Assert.Equal("FV/1/2024", wczytana.NrFaktury.NrFaktury);
            Assert.Equal(0.5f, wczytana.NrFaktury.X);
            Assert.Equal(2, wczytana.NrFaktury.PageNr);
            Assert.Equal("05.03.2024", wczytana.Data.Data);
            Assert.Equal("przelew", wczytana.Platnosc.Platnosc);
            Assert.Equal("19.03.2024", wczytana.Termin.Name);
            var pozycja = Assert.Single(wczytana.PozycjeFvat.PozycjaNr);
            Assert.Equal(100.00m, pozycja.KwotaNetto);
            Assert.Equal(23.00m, pozycja.KwotaVat);
            Assert.Equal(StawkaVatMob.Brak, pozycja.StawkaVatMob);
        }
    }
}
