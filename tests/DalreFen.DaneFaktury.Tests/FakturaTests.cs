/*
 * Each test starts from the complete invoice in Faktury, changes one value and checks how
 * FakturaOK or Check responds. Other tests cover the seller and buyer roles set by the register,
 * the foreign-currency flag and the joined JPK code text.
 */
using DalreFen.DaneFaktury;

using System;
using System.Collections.Generic;

using Xunit;

namespace DalreFen.DaneFaktury.Tests
{
    public class FakturaTests
    {
        /// <summary>
        /// Builds a fresh invoice on each call, so a change made in one case never reaches the
        /// next.
        /// </summary>
        private static Faktura Zmieniona(Action<Faktura> zmiana)
        {
            var faktura = Faktury.Kompletna();
            zmiana(faktura);
            return faktura;
        }

        [Fact]
        public void FakturaOK_WantsDateNumberPaymentAndNip()
        {
            // FakturaOK fails on an unreadable date or an empty number, payment method or party
            // NIP.
            Assert.True(Faktury.Kompletna().FakturaOK());
            Assert.False(Zmieniona(f => f.Data.Data = "nieczytelna").FakturaOK());
            Assert.False(Zmieniona(f => f.NrFaktury.NrFaktury = string.Empty).FakturaOK());
            Assert.False(Zmieniona(f => f.Platnosc.Platnosc = string.Empty).FakturaOK());
            Assert.False(Zmieniona(f => f.Kontrahent.NIP = string.Empty).FakturaOK());
            // An invoice with no lines still passes FakturaOK, unlike Check.
            Assert.True(Zmieniona(f => f.PozycjeFvat.PozycjaNr = new NrPozycjiClass[] { }).FakturaOK());
        }

        [Fact]
        public void Check_WantsANetAmountAndADueDateForATransfer()
        {
            // Check also fails with no lines, with a zero net amount on a line, or with an empty
            // due date.
            Assert.True(Faktury.Kompletna().Check());
            Assert.False(Zmieniona(f => f.Kontrahent.NIP = string.Empty).Check());
            Assert.False(Zmieniona(f => f.PozycjeFvat.PozycjaNr = new NrPozycjiClass[] { }).Check());
            Assert.False(Zmieniona(f => f.PozycjeFvat.PozycjaNr[0].KwotaNetto = 0).Check());
            Assert.False(Zmieniona(f => f.Termin.Name = string.Empty).Check());
            // With payment set to cash, an empty due date no longer makes Check fail.
            Assert.True(Zmieniona(f => { f.Platnosc.Platnosc = "gotówka"; f.Termin.Name = string.Empty; }).Check());
        }

        [Fact]
        public void SprzedawcaINabywca_DependOnTheRegister()
        {
            var faktura = Faktury.Kompletna();

            // For a purchase, Kontrahent is the seller. Assert.Same shows the properties return
            // the same objects, not copies.
            faktura.Typ = RejestrTyp.Zakup;
            Assert.Same(faktura.Kontrahent, faktura.Sprzedawca);
            Assert.Same(faktura.Kontrahent2, faktura.Nabywca);

            // For a sale the roles swap, and Kontrahent becomes the buyer.
            faktura.Typ = RejestrTyp.Sprzedaz;
            Assert.Same(faktura.Kontrahent2, faktura.Sprzedawca);
            Assert.Same(faktura.Kontrahent, faktura.Nabywca);
        }

        [Fact]
        public void ForeignInvoice_IsAnyCurrencyButPln()
        {
            Assert.False(new Faktura { Currency = "PLN" }.ForeignInvoice);
            Assert.True(new Faktura { Currency = "EUR" }.ForeignInvoice);
        }

        [Fact]
        public void KodyJpkVATString_JoinsTheCodes()
        {
            var faktura = new Faktura
            {
                KodyJpkVAT = new List<KodJpkVatClass> { new KodJpkVatClass { Text = "GTU_01" }, new KodJpkVatClass { Text = "TP" } }
            };
            // The codes are joined with ", " in list order.
            Assert.Equal("GTU_01, TP", faktura.KodyJpkVATString);

            // A null list gives the placeholder "-----" rather than an empty string.
            faktura.KodyJpkVAT = null;
            Assert.Equal("-----", faktura.KodyJpkVATString);
        }
    }
}
