/*
 * Tests feed hand-built forecast answers to the four parsers and check the display strings they
 * return: icon and background file names, formatted temperatures, Italian day labels, positions
 * and flags. Epoch and Hour build the input. Epoch gives the Unix seconds of a local wall-clock
 * hour as text. Hour wraps one hourly forecast element around three chosen values. Tests that use
 * the app's preference store call Preferences.Fresh first, so each starts on an empty store of its
 * own.
 */
using System;
using System.Linq;
using WelvaLio;
using WelvaLio.Service;
using Xunit;

namespace WelvaLio.Tests
{
    public class ParserTests
    {
        /// <summary>
        /// The hour is read as local time, so the seconds returned are those of that wall-clock
        /// hour in the machine's zone. For example, Epoch(2026, 12, 14, 15) is 15:00 local on 14
        /// December 2026, which the today parser shows as "Lunedì 14".
        /// </summary>
        static string Epoch(int year, int month, int day, int hour)
        {
            return new DateTimeOffset(new DateTime(year, month, day, hour, 0, 0, DateTimeKind.Local)).ToUnixTimeSeconds().ToString();
        }

        /// <summary>
        /// The three arguments go unchanged into the gn, codStatoCielo and indiceFenomeno elements.
        /// Every other field is fixed, so the temperature, visibility and wind checks below expect
        /// the same result in every case.
        /// </summary>
        static string Hour(string gn, string cod, string indice)
        {
            return "<previsione><gn>" + gn + "</gn><epoch>" + Epoch(2026, 12, 14, 15) + "</epoch><ora>15:00</ora><temperatura>12 C</temperatura>"
                + "<precipitazioniCumulate>0.4</precipitazioniCumulate><indiceFenomeno>" + indice + "</indiceFenomeno><codStatoCielo>" + cod + "</codStatoCielo>"
                + "<probabilitaPrecipitazione>40%</probabilitaPrecipitazione><provenienzaVento>NE</provenienzaVento><intensitaVento>15 km/h</intensitaVento>"
                + "<rafficaMaxVento>25 km/h</rafficaMaxVento><visibilita>superiore a 10 km</visibilita><umidita>80%</umidita><zeroTermico>1800 m</zeroTermico>"
                + "<UVIndex>2</UVIndex></previsione>";
        }

        /// <summary>
        /// Together the cases show the icon rule: the sky code in lower case, a "night_" prefix
        /// when gn is "1", and any index appended after an underscore with spaces turned into
        /// underscores. For example, "1", "bk", "fz ra" gives "night_bk_fz_ra.png".
        /// </summary>
        [Theory]
        [InlineData("0", "SC", "", "sc.png")]
        [InlineData("1", "SC", "", "night_sc.png")]
        [InlineData("0", "SC", "RA", "sc_ra.png")]
        [InlineData("1", "bk", "fz ra", "night_bk_fz_ra.png")]
        public void DayParserNamesTheIconByDayAndNight(string gn, string cod, string indice, string icon)
        {
            // A fresh, empty store keeps values saved by other tests from affecting this one.
            Preferences.Fresh();
            var hours = new PrevisioneGiornoXmlParser().Parse("<previsioni>" + Hour(gn, cod, indice) + "</previsioni>");

            var hour = hours.Single();
            Assert.Equal(icon, hour.IconaNormale);
            // The fixed input "12 C" gains a degree sign, "superiore a 10 km" becomes "visibilita
            // 10 km", and wind from "NE" maps to "wind_ne.png".
            Assert.Equal("12°C", hour.Temperatura);
            Assert.Equal("visibilita 10 km", hour.Visibilita);
            Assert.Equal("wind_ne.png", hour.ProvenienzaVentoImg);
            // The input has no TXT element, so "ciao" is what the parser sets when it is absent.
            // With no fenomenoParticolare element, FenomenoParticolare stays null.
            Assert.Equal("ciao", hour.TXT);
            Assert.Null(hour.FenomenoParticolare);
        }

        [Fact]
        public void WeekParserMarksDaysWithAParticularPhenomenon()
        {
            // There are two days. The first has a non-empty fenomenoParticolare, and the second
            // has an empty one.
            var days = new PrevisioneSettimanaXmlParser().Parse("<previsioni>"
                + "<previsione><epoch>" + Epoch(2026, 12, 15, 12) + "</epoch><Tmax>14</Tmax><Tmin>6</Tmin><codStatoCielo>SC RA</codStatoCielo><fenomenoParticolare>sc ra</fenomenoParticolare></previsione>"
                + "<previsione><epoch>" + Epoch(2026, 12, 16, 12) + "</epoch><Tmax>12</Tmax><Tmin>4</Tmin><codStatoCielo>CL</codStatoCielo><fenomenoParticolare></fenomenoParticolare></previsione>"
                + "</previsioni>");

            // Day labels are the Italian weekday plus the day of month, and Position counts from
            // "1" in document order.
            Assert.Equal(new[] { "Martedì 15", "Mercoledì 16" }, days.Select(d => d.Date));
            Assert.Equal(new[] { "1", "2" }, days.Select(d => d.Position));
            Assert.Equal(new[] { "sc_ra.png", "cl.png" }, days.Select(d => d.IconaNormale));
            // A non-empty fenomenoParticolare gives the warning icon, and an empty one gives
            // "empty.png".
            Assert.Equal(new[] { "exclamation_warning.png", "empty.png" }, days.Select(d => d.IconaParticolare));
            // Week temperatures get a bare degree sign with no C, unlike the hourly "12°C".
            Assert.Equal(new[] { "14°", "6°" }, new[] { days[0].Tmax, days[0].Tmin });
        }

        [Fact]
        public void WeekParserGivesNoDaysForABrokenAnswer()
        {
            // An answer cut off mid-element yields an empty list rather than an exception.
            Assert.Empty(new PrevisioneSettimanaXmlParser().Parse("<previsioni><previsione>"));
        }

        [Theory]
        [InlineData("0", "sc_ra")]
        [InlineData("1", "night_sc_ra")]
        public void TodayParserReadsTheNextHourForTheCurrentTown(string gn, string cod)
        {
            Preferences.Fresh();
            // The answer names no town, so Location can only come from this saved city_selected
            // value.
            App.SharedPreference.Create("city_selected", "Roma");

            // This answer uses other element names (GN in upper case, stato_cielo,
            // fenomeno_particolare). The resulting CodStatoCielo has no ".png", unlike the other
            // parsers: "SC RA" gives "sc_ra", or "night_sc_ra" when GN is "1".
            var today = new PrevisioneSettimanaTodayXmlParser().Parse("<previsione><citta><Tmax>15</Tmax><Tmin>7</Tmin><stato_cielo>Nubi sparse con pioggia</stato_cielo>"
                + "<codStatoCielo>SC RA</codStatoCielo><GN>" + gn + "</GN><fenomeno_particolare>sc ra</fenomeno_particolare><epoch>" + Epoch(2026, 12, 14, 15) + "</epoch></citta></previsione>");

            Assert.Equal(cod, today.CodStatoCielo);
            Assert.Equal("Roma", today.Location);
            Assert.Equal("Lunedì 14", today.Epoch);
            Assert.Equal("15°", today.Tmax);
            Assert.True(today.FenomenoParticolareTodayVisibility);
        }

        [Fact]
        public void HourParserReadsTheHourAtNight()
        {
            // With gn "1" and index "RA", the parser appends the index to the sky code, adds the
            // night prefix, and picks the night rain background. "6.000" and "10.000" lose their
            // decimals, "max 30 km/h" loses its "max ", and "8C" becomes "8°C".
            var hour = new PrevisioneOraXmlParser().Parse("<previsioni><previsione><ora>22:00</ora><epoch>1</epoch><gn>1</gn><indiceFenomeno>RA</indiceFenomeno>"
                + "<codStatoCielo>SC</codStatoCielo><UVIndex>0</UVIndex><probabilitaPrecipitazione>60%</probabilitaPrecipitazione><probTemporali>10.000</probTemporali>"
                + "<precipitazioniCumulate>1.2</precipitazioniCumulate><TXT>Pioggia</TXT><umidita>90%</umidita><temperatura>8C</temperatura>"
                + "<temperaturaPercepita>6.000</temperaturaPercepita><zeroTermico>1500 m</zeroTermico><provenienzaVento>SW</provenienzaVento>"
                + "<intensitaVento>10 km/h</intensitaVento><rafficaMaxVento>max 30 km/h</rafficaMaxVento><visibilita>5 km</visibilita></previsione></previsioni>");

            Assert.Equal("night_sc_ra.png", hour.CodStatoCielo);
            Assert.Equal("pioggia_notte.jpg", hour.Background);
            Assert.Equal("8°C", hour.Temperatura);
            Assert.Equal("6", hour.TemperaturaPercepita);
            Assert.Equal("10", hour.ProbTemporali);
            Assert.Equal("30 km/h", hour.RafficaMaxVento);
        }

        [Fact]
        public void HourParserFallsBackToJson()
        {
            // A non-XML answer is read as a JSON array of hours with PascalCase properties. Its
            // values are kept as given, and sky code "cl" still picks the "sereno.jpg" background.
            var hour = new PrevisioneOraXmlParser().Parse("[{\"Ora\":\"14:00\",\"CodStatoCielo\":\"cl\",\"Temperatura\":\"15°C\"}]");

            Assert.Equal("14:00", hour.Ora);
            Assert.Equal("sereno.jpg", hour.Background);
            Assert.Equal("15°C", hour.Temperatura);
        }

        [Theory]
        [InlineData("<previsioni></previsioni>")]
        [InlineData("[]")]
        [InlineData("null")]
        public void HourParserGivesAnEmptyHourForAnAnswerWithoutHours(string answer)
        {
            // An empty XML list, an empty JSON array and JSON null all give a non-null hour whose
            // Ora is null, so the property access here does not throw.
            Assert.Null(new PrevisioneOraXmlParser().Parse(answer).Ora);
        }
    }
}
