/*
 * Checks that PositionItem.Init turns a box on a page into fractions of the page size, and that
 * SetPosition copies a position from one invoice element to another.
 */
using DalreFen.DaneFaktury;
using DalreFen.DaneFaktury.HelperItems;

using Xunit;

namespace DalreFen.DaneFaktury.Tests
{
    public class PositionTests
    {
        [Fact]
        public void Init_GivesFractionsOfThePage()
        {
            var pozycja = new PositionItem();
            // The expected values match 100/400 = 0.25, 50/200 = 0.25, 40/400 = 0.1 and 20/200 =
            // 0.1, so the negative sizes come out positive. Page 2 and rotation 90 pass through
            // unchanged.
            pozycja.Init(400, 200, 100, 50, -40, -20, 2, 90);

            Assert.Equal((0.25f, 0.25f, 0.1f, 0.1f, 2, 90), (pozycja.X, pozycja.Y, pozycja.Width, pozycja.Height, pozycja.PageNr, pozycja.Rotate));

            // A zero page size gives zero for every fraction instead of a division result.
            pozycja.Init(0, 0, 100, 50, 40, 20, 1, 0);
            Assert.Equal((0f, 0f, 0f, 0f), (pozycja.X, pozycja.Y, pozycja.Width, pozycja.Height));
        }

        [Fact]
        public void SetPosition_CarriesThePositionAndIgnoresNull()
        {
            var nrFaktury = new NrFakturyClass();
            nrFaktury.SetPosition(new PositionItem { X = 0.25f, Y = 0.5f, Width = 0.1f, Height = 0.2f, PageNr = 3, Rotate = 180 });

            var data = new DataElement();
            // GetPositionItem reads out one element's position so another element can take it.
            data.SetPosition(nrFaktury.GetPositionItem());
            // Passing null leaves the position copied on the line before unchanged.
            data.SetPosition(null);

            Assert.Equal((0.25f, 0.5f, 0.1f, 0.2f, 3, 180), (data.X, data.Y, data.Width, data.Height, data.PageNr, data.Rotate));
        }
    }
}
