/*
 * Checks the Ng.Util helpers that turn a Unix timestamp string into an Italian day label and an
 * hour, and that capitalize text.
 */
using System;
using Ng.Util;
using Xunit;

namespace WelvaLio.Tests
{
    public class NgUtilTests
    {
        [Theory]
        [InlineData(2026, 12, 13, 0, "domenica 13", "00:00")]
        [InlineData(2026, 12, 14, 15, "lunedì 14", "15:00")]
        [InlineData(2027, 1, 2, 23, "sabato 2", "23:00")]
        public void EpochsReadAsItalianLocalDaysAndHours(int year, int month, int day, int hour, string dayNameNumber, string hourText)
        {
            // The epoch is built from a local time, so the helpers must read it in the local zone:
            // a local midnight gives "00:00" and the local day whatever the machine's zone.
            var epoch = new DateTimeOffset(new DateTime(year, month, day, hour, 0, 0, DateTimeKind.Local)).ToUnixTimeSeconds().ToString();

            Assert.Equal(dayNameNumber, NgDate.TimeStampToDayNameNumber(epoch));
            Assert.Equal(hourText, NgDate.TimeStampToHour(epoch));
        }

        /// <summary>
        /// Only the first character is raised; the later words and the empty string stay as they
        /// are.
        /// </summary>
        [Theory]
        [InlineData("lunedì 14", "Lunedì 14")]
        [InlineData("Appiano sulla strada del vino", "Appiano sulla strada del vino")]
        [InlineData("aquila d'Arroscia", "Aquila d'Arroscia")]
        [InlineData("", "")]
        public void TitleCaseRaisesOnlyTheFirstLetter(string text, string title)
        {
            Assert.Equal(title, text.toTitleCase());
        }
    }
}
