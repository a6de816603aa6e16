/*
 * Reads the invoice XML whose path is the only argument, deserializes it into a Faktura and prints
 * the number, issue date, seller and buyer NIP, the net, VAT and gross totals, and the results of
 * FakturaOK and Check. It returns 1 when the argument count is wrong and 0 once everything is
 * printed.
 */
using DalreFen.DaneFaktury;

using System;
using System.IO;

namespace DalreFen.DaneFaktury.Example
{
    /// <summary>
    /// Loads the invoice XML file named on the command line and prints its main values.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Any count other than exactly one path gives the usage message and exit code 1.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: DalreFen.DaneFaktury.Example <faktura.xml>");
                return 1;
            }

            // A missing or unreadable file makes File.ReadAllText throw, and nothing here catches
            // it.
            Faktura faktura = Faktura.DeserializeXml(File.ReadAllText(args[0]));

            Console.WriteLine($"Numer:      {faktura.NrFaktury.NrFaktury}");
            // An unreadable date gives a null DataVal, which prints as an empty value.
            Console.WriteLine($"Data:       {faktura.Data.DataVal:yyyy-MM-dd}");
            // Which of the two parties is the seller depends on the invoice's register type.
            Console.WriteLine($"Sprzedawca: {faktura.Sprzedawca.NIP}");
            Console.WriteLine($"Nabywca:    {faktura.Nabywca.NIP}");
            Console.WriteLine($"Netto:      {faktura.PozycjeFvat.NettoRazem}");
            Console.WriteLine($"VAT:        {faktura.PozycjeFvat.VatRazem}");
            Console.WriteLine($"Brutto:     {faktura.PozycjeFvat.BruttoRazem}");
            Console.WriteLine($"FakturaOK:  {faktura.FakturaOK()}");
            Console.WriteLine($"Check:      {faktura.Check()}");
            return 0;
        }
    }
}
