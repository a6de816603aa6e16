/*
 * Checks that DataElement.Data and TerminClass.Name turn their text into DataVal in the same way.
 */
using DalreFen.DaneFaktury;

using System;

using Xunit;

namespace DalreFen.DaneFaktury.Tests
{
    public class DateTests
    {
        /// <summary>
        /// All four texts mean 5 March 2024, so day comes before month and the two-digit year "24"
        /// is read as 2024.
        /// </summary>
        [Theory]
        [InlineData("05/03/2024")]
        [InlineData("05.03.2024")]
        [InlineData("05.03.24")]
        [InlineData("2024-03-05")]
        public void DataVal_ReadsTheDayFirst(string text)
        {
            var data = new DataElement { Data = text };
            var termin = new TerminClass { Name = text };

            Assert.Equal(new DateTime(2024, 3, 5), data.DataVal);
            Assert.Equal(new DateTime(2024, 3, 5), termin.DataVal);
        }

        /// <summary>
        /// Empty text and an impossible day and month give null rather than an exception.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("32.13.2024")]
        public void DataVal_EmptyOrUnreadableText_GivesNull(string text)
        {
            Assert.Null(new DataElement { Data = text }.DataVal);
            Assert.Null(new TerminClass { Name = text }.DataVal);
        }
    }
}
