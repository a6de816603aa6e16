/*
 * Builds a fresh purchase invoice in PLN with both party NIPs, a number, an issue date, a transfer
 * payment with a due date two weeks later and one line of 100.00 net and 23.00 VAT.
 */
using DalreFen.DaneFaktury;

namespace DalreFen.DaneFaktury.Tests
{
    /// <summary>
    /// A purchase invoice with every value that Check asks for.
    /// </summary>
    internal static class Faktury
    {
        public static Faktura Kompletna()
        {
            // A new Faktura already holds its parts, so the lines below can set their values
            // directly.
            var faktura = new Faktura { Typ = RejestrTyp.Zakup, Currency = "PLN" };
            // Because Typ is Zakup, Kontrahent holds the seller and Kontrahent2 the buyer.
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
            return faktura;
        }
    }
}
