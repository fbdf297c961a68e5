/*
 * Table tests of two model properties: the background image chosen for an hour from its sky-state
 * code, and the mark a day's hour gets from the stored fp preference.
 */
using WelvaLio;
using WelvaLio.Model;
using Xunit;

namespace WelvaLio.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// The rows accept a .png suffix and a night_ prefix; night_ switches to the _notte images,
        /// and cl_sn gives snow rather than clear sky.
        /// </summary>
        [Theory]
        [InlineData("cl", "sereno.jpg")]
        [InlineData("cl_sn", "neve.jpg")]
        [InlineData("fw", "nuvoloso.jpg")]
        [InlineData("bk_fti.png", "temporale.jpg")]
        [InlineData("sc_ra.png", "pioggia.jpg")]
        [InlineData("ov", "pioggia.jpg")]
        [InlineData("nb", "nebbia.jpg")]
        [InlineData("night_cl", "sereno_notte.jpg")]
        [InlineData("night_n", "nebbia_notte.jpg")]
        [InlineData("night_ov_sn.png", "neve_notte.jpg")]
        public void HourBackgroundFollowsTheSkyCode(string code, string background)
        {
            Assert.Equal(background, new PrevisioneOraModel { CodStatoCielo = code }.Background);
        }

        /// <summary>
        /// fp must match the icon whatever the case, the space or underscore, and a night_ prefix.
        /// An icon for another phenomenon gives empty.png, and with no fp stored the mark is null.
        /// </summary>
        [Theory]
        [InlineData("SC RA", "sc_ra.png", "exclamation_warning.png")]
        [InlineData("sc ra", "night_sc_ra.png", "exclamation_warning.png")]
        [InlineData("sc ra", "sc.png", "empty.png")]
        [InlineData(null, "sc_ra.png", null)]
        public void DayHourIsMarkedWhenItShowsThePhenomenonOfTheDay(string fp, string icon, string mark)
        {
            // Each row starts from fresh preferences and stores fp only when the row gives one.
            Preferences.Fresh();
            if (fp != null)
                App.SharedPreference.Create("fp", fp);

            Assert.Equal(mark, new PrevisioneGiornoModel { IconaNormale = icon }.FenomenoParticolare);
        }
    }
}
