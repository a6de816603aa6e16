/*
 * Uses reflection to check the attribute metadata on the invoice model. One test checks which
 * Faktura properties carry Analize and the order OrderIndex gives them. The other checks which
 * Kontrahent properties are left out of comparison by IgnoreCompare.
 */
using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.Attributes;

using System.Linq;
using System.Reflection;

using Xunit;

namespace DalreFen.DaneFaktury.Tests
{
    public class AttributeTests
    {
        [Fact]
        public void Analize_OrdersTheFieldsByOrderIndex()
        {
            // Properties without an Analize attribute drop out as null, and the rest are sorted by
            // OrderIndex.
            var pola = typeof(Faktura).GetProperties()
                .Select(p => p.GetCustomAttribute<AnalizeAttribute>())
                .Where(a => a != null)
                .OrderBy(a => a.OrderIndex)
                .Select(a => a.DataType)
                .ToList();

            Assert.Equal(14, pola.Count);
            // The first two are sorted by enum value before the comparison, so NIP and Korekta
            // pass in either order.
            Assert.Equal(new[] { AnalizeDataType.NIP, AnalizeDataType.Korekta }, pola.Take(2).OrderBy(t => t));
            Assert.Equal(AnalizeDataType.DataWystawienia, pola[2]);
            Assert.Equal(AnalizeDataType.TerminPlatnosci, pola[12]);
            Assert.Equal(AnalizeDataType.PozycjeVat, pola[13]);
        }

        [Fact]
        public void IgnoreCompare_LeavesOutAllButTheKeysOfAParty()
        {
            // DeclaredOnly skips inherited properties, and CanWrite skips read-only ones such as
            // the address lines. A property with no IgnoreCompare attribute counts as compared.
            var porownywane = typeof(Kontrahent).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.CanWrite && p.GetCustomAttribute<IgnoreCompareAttribute>()?.Ignore != true)
                .Select(p => p.Name);

            // The comparison is order-sensitive, so the three keys must come back in this
            // sequence.
            Assert.Equal(new[] { "Kod", "NIP", "PESEL" }, porownywane);
        }
    }
}
