/*
 * SerializeObject and DeserializeXml form a round trip, and the first test checks that the
 * complete invoice keeps its party, number, position, date, payment, due date and line values
 * through it. The other tests cover failure: a value the serializer cannot write gives an empty
 * string, and text that is not XML gives an empty invoice with all its parts present.
 */
using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.HelperItems;

using Xunit;

namespace DalreFen.DaneFaktury.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void SerializeObject_DeserializeXml_KeepsTheValues()
        {
            var faktura = Faktury.Kompletna();
            // A position is set on the number so the round trip also checks that X and PageNr
            // survive.
            faktura.NrFaktury.SetPosition(new PositionItem { X = 0.5f, PageNr = 2 });

            string xml = Faktura.SerializeObject(faktura);
            Faktura wczytana = Faktura.DeserializeXml(xml);

            // On this purchase invoice, Sprzedawca is Kontrahent and Nabywca is Kontrahent2.
            Assert.Equal("5260250274", wczytana.Sprzedawca.NIP);
            Assert.Equal("Sprzedawca Sp. z o.o.", wczytana.Kontrahent.Nazwa);
            Assert.Equal("7010001454", wczytana.Nabywca.NIP);
            Assert.Equal("FV/1/2024", wczytana.NrFaktury.NrFaktury);
            Assert.Equal(0.5f, wczytana.NrFaktury.X);
            Assert.Equal(2, wczytana.NrFaktury.PageNr);
            // The date comes back as its original text, not reformatted.
            Assert.Equal("05.03.2024", wczytana.Data.Data);
            Assert.Equal("przelew", wczytana.Platnosc.Platnosc);
            Assert.Equal("19.03.2024", wczytana.Termin.Name);
            var pozycja = Assert.Single(wczytana.PozycjeFvat.PozycjaNr);
            Assert.Equal(100.00m, pozycja.KwotaNetto);
            Assert.Equal(23.00m, pozycja.KwotaVat);
            Assert.Equal(StawkaVatMob.Brak, pozycja.StawkaVatMob);
        }

        [Fact]
        public void SerializeObject_WhatTheSerializerCannotWrite_GivesEmptyText()
        {
            var faktura = Faktury.Kompletna();
            // The StringBuilder is a value the serializer cannot write, and the result is an empty
            // string rather than an exception.
            faktura.WaluteId = new System.Text.StringBuilder("PLN");

            Assert.Equal(string.Empty, Faktura.SerializeObject(faktura));
        }

        [Fact]
        public void DeserializeXml_TextThatIsNotXml_GivesAnEmptyInvoiceWithAllItsParts()
        {
            // Text that is not XML does not throw.
            Faktura faktura = Faktura.DeserializeXml("to nie jest XML");

            Assert.NotNull(faktura.Kontrahent);
            Assert.NotNull(faktura.Kontrahent2);
            Assert.NotNull(faktura.Data);
            Assert.NotNull(faktura.NrFaktury);
            Assert.NotNull(faktura.Platnosc);
            Assert.NotNull(faktura.Termin);
            // The collections come back empty rather than null, and FakturaOK fails because the
            // required values are missing.
            Assert.Empty(faktura.PozycjeFvat.PozycjaNr);
            Assert.Empty(faktura.KodyJpkVAT);
            Assert.False(faktura.FakturaOK());
        }
    }
}
