// Stands in for the forecast server the app calls: its towns, and weather computed from the town, the date and the hour.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace ForecastServer
{
    public sealed class Hour
    {
        public DateTime Local;
        public bool Night;
        public int Temp, Feel, Wind, Gust, Humidity, Probability, Thunder, Freezing, Uv;
        public double Rain;
        public string Sky, Phenomenon = "", Direction, Visibility, Text;

        public string Code
        {
            get { return Phenomenon == "" ? Sky : Sky + " " + Phenomenon; }
        }

        public int Rank
        {
            get { return (Phenomenon.StartsWith("fti") ? 50 : Phenomenon == "sn" || Phenomenon == "fzra" ? 40 : Phenomenon == "" ? 0 : 30) + Array.IndexOf(Forecast.Skies, Sky) + 2; }
        }
    }

    public static class Forecast
    {
        public static readonly string[] Skies = { "cl", "fw", "sc", "bk", "ov" };
        private static readonly string[] directions = "N NNE NE ENE E ESE SE SSE S SSW SW WSW W WNW NW NNW".Split(' ');
        private static readonly Dictionary<string, string> words = ("cl:sereno|fw:poco nuvoloso|sc:parzialmente nuvoloso|bk:nuvoloso|ov:coperto|" +
            "n:nebbia|nb:banchi di nebbia|nf:foschia|ra:pioggia|rash:rovesci|fzra:pioggia gelata|sl:nevischio|sn:neve|fti3:temporale|" +
            "fti4:temporale forte|fti5:temporale molto forte").Split('|').Select(w => w.Split(':')).ToDictionary(w => w[0], w => w[1]);
        private static readonly Tuple<string, double, double>[] towns = (
            "Agrigento:37.31:13.58;Alessandria:44.91:8.61;Ancona:43.62:13.52;Andria:41.23:16.29;Aosta:45.74:7.32;" +
            "Arezzo:43.46:11.88;Ascoli Piceno:42.85:13.58;Asti:44.9:8.21;Avellino:40.91:14.79;Bari:41.12:16.87;" +
            "Barletta:41.32:16.28;Belluno:46.14:12.22;Benevento:41.13:14.78;Bergamo:45.7:9.67;Biella:45.57:8.05;" +
            "Bologna:44.49:11.34;Bolzano:46.5:11.35;Brescia:45.54:10.22;Brindisi:40.63:17.94;Cagliari:39.22:9.12;" +
            "Caltanissetta:37.49:14.06;Campobasso:41.56:14.66;Carbonia:39.17:8.52;Carrara:44.08:10.1;Caserta:41.07:14.33;" +
            "Catania:37.5:15.09;Catanzaro:38.91:16.59;Cesena:44.14:12.24;Chieti:42.35:14.17;Como:45.81:9.09;" +
            "Cosenza:39.3:16.25;Cremona:45.13:10.02;Crotone:39.08:17.13;Cuneo:44.39:7.55;Enna:37.57:14.28;Fermo:43.16:13.72;" +
            "Ferrara:44.84:11.62;Firenze:43.77:11.25;Foggia:41.46:15.54;Forlì:44.22:12.04;Frosinone:41.64:13.35;" +
            "Genova:44.41:8.93;Gorizia:45.94:13.62;Grosseto:42.76:11.11;Iglesias:39.31:8.54;Imperia:43.89:8.03;" +
            "Isernia:41.59:14.23;L'Aquila:42.35:13.4;La Spezia:44.1:9.82;Lanusei:39.88:9.54;Latina:41.47:12.9;" +
            "Lecce:40.35:18.17;Lecco:45.86:9.4;Livorno:43.55:10.31;Lodi:45.31:9.5;Lucca:43.84:10.5;Macerata:43.3:13.45;" +
            "Mantova:45.16:10.79;Massa:44.04:10.14;Matera:40.67:16.6;Messina:38.19:15.55;Milano:45.46:9.19;" +
            "Modena:44.65:10.93;Monza:45.58:9.27;Napoli:40.85:14.27;Novara:45.45:8.62;Nuoro:40.32:9.33;Olbia:40.92:9.5;" +
            "Oristano:39.9:8.59;Padova:45.41:11.88;Palermo:38.12:13.36;Parma:44.8:10.33;Pavia:45.19:9.16;Perugia:43.11:12.39;" +
            "Pesaro:43.91:12.91;Pescara:42.46:14.21;Piacenza:45.05:9.69;Pisa:43.72:10.4;Pistoia:43.93:10.91;" +
            "Pordenone:45.96:12.66;Potenza:40.64:15.8;Prato:43.88:11.1;Ragusa:36.93:14.73;Ravenna:44.42:12.2;" +
            "Reggio di Calabria:38.11:15.65;Reggio nell'Emilia:44.7:10.63;Rieti:42.4:12.86;Rimini:44.06:12.57;Roma:41.9:12.5;" +
            "Rovigo:45.07:11.79;Salerno:40.68:14.77;Sanluri:39.56:8.9;Sassari:40.73:8.56;Savona:44.31:8.48;Siena:43.32:11.33;" +
            "Siracusa:37.08:15.29;Sondrio:46.17:9.87;Taranto:40.47:17.24;Tempio Pausania:40.9:9.1;Teramo:42.66:13.7;" +
            "Terni:42.56:12.65;Torino:45.07:7.69;Tortolì:39.93:9.66;Trani:41.28:16.42;Trapani:38.02:12.51;Trento:46.07:11.12;" +
            "Treviso:45.67:12.24;Trieste:45.65:13.78;Udine:46.06:13.24;Urbino:43.73:12.64;Varese:45.82:8.83;" +
            "Venezia:45.44:12.32;Verbania:45.92:8.55;Vercelli:45.32:8.42;Verona:45.44:10.99;Vibo Valentia:38.68:16.1;" +
            "Vicenza:45.55:11.55;Villacidro:39.46:8.74;Viterbo:42.42:12.11")
            .Split(';').Select(t => t.Split(':'))
            .Select(t => Tuple.Create(t[0], double.Parse(t[1], CultureInfo.InvariantCulture), double.Parse(t[2], CultureInfo.InvariantCulture))).ToArray();

        public static Tuple<string, double, double> Nearest(double lat, double lng)
        {
            double scale = Math.Cos(lat * Math.PI / 180);
            return towns.OrderBy(t => Math.Pow(t.Item2 - lat, 2) + Math.Pow((t.Item3 - lng) * scale, 2)).First();
        }

        private static double Noise(string town, int day, int hour, int salt)
        {
            ulong z = 14695981039346656037UL;
            foreach (byte b in Encoding.UTF8.GetBytes(town.ToLowerInvariant()))
            {
                z = (z ^ b) * 1099511628211UL;
            }
            z ^= ((ulong)(uint)day << 24) ^ ((ulong)(uint)hour << 16) ^ ((ulong)(uint)salt * 0x9E3779B97F4A7C15UL);
            z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9UL;
            z = (z ^ (z >> 27)) * 0x94D049BB133111EBUL;
            return ((z ^ (z >> 31)) >> 11) / (double)(1UL << 53);
        }

        private static double Smooth(string town, int day, int salt)
        {
            return (Noise(town, day - 1, 0, salt) + 2 * Noise(town, day, 0, salt) + Noise(town, day + 1, 0, salt)) / 4;
        }

        public static long Epoch(DateTime local)
        {
            return new DateTimeOffset(TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(local, DateTimeKind.Unspecified), TimeZoneInfo.Local)).ToUnixTimeSeconds();
        }

        public static Hour At(string t, DateTime date, int h)
        {
            int day = (int)(date.Date.Ticks / TimeSpan.TicksPerDay);
            double season = Math.Cos(2 * Math.PI * (date.DayOfYear - 20) / 365.25);
            var town = towns.FirstOrDefault(x => string.Equals(x.Item1, t, StringComparison.OrdinalIgnoreCase));
            double mean = 15 - 9 * season - ((town == null ? 42 : town.Item2) - 42) * 0.7 + (Smooth(t, day, 1) - 0.5) * 8;
            double cloud = Smooth(t, day, 3), wet = Smooth(t, day, 4), pick = Noise(t, day, h, 7);
            double c = Math.Min(0.999, Math.Max(0, cloud + (Noise(t, day, h, 5) - 0.5) * 0.5));
            var x = new Hour { Local = date.Date.AddHours(h), Night = h < 6 || h > 20, Sky = Skies[(int)(c * 5)] };
            x.Temp = (int)Math.Round(mean + (3 + 4 * Noise(t, day, 0, 2)) * Math.Cos(2 * Math.PI * (h - 15) / 24));
            if (c >= 0.6 && Noise(t, day, h, 6) < (wet - 0.4) * 2)
            {
                x.Phenomenon = x.Temp <= 0 ? (pick < 0.3 ? "fzra" : "sn") : x.Temp <= 2 ? "sl"
                    : x.Temp >= 16 && h >= 12 && h <= 20 && pick < 0.5 ? "fti" + (3 + (int)(Noise(t, day, h, 8) * 3)) : pick < 0.4 ? "rash" : "ra";
            }
            else if (h >= 6 && h <= 9 && cloud < 0.5 && Noise(t, day, 0, 9) < 0.2)
            {
                x.Sky = new[] { "n", "nb", "nf" }[(int)(Noise(t, day, 0, 10) * 3)];
            }
            bool fog = x.Sky[0] == 'n', wetHour = x.Phenomenon != "", storm = x.Rank >= 50;
            x.Wind = (int)Math.Round(3 + 25 * Math.Pow(Smooth(t, day, 11), 2) + 10 * Noise(t, day, h, 12) + (storm ? 20 : 0));
            x.Gust = x.Wind + 5 + (int)(15 * Noise(t, day, h, 13));
            x.Direction = directions[(int)(16 * Smooth(t, day, 14) + 2 * Noise(t, day, h, 15) + 15) % 16];
            x.Humidity = Math.Min(100, (int)Math.Round(50 + 30 * c + (wetHour ? 15 : 0) + (fog ? 30 : 0) - 2 * (x.Temp - mean)));
            x.Rain = wetHour ? Math.Round(0.2 + Noise(t, day, h, 16) * (storm ? 8 : x.Phenomenon == "sn" ? 1.5 : 3), 1) : 0;
            x.Probability = wetHour ? 60 + (int)(35 * Noise(t, day, h, 17)) : (int)(60 * Math.Max(0, wet - 0.3) * c);
            x.Thunder = storm ? 60 + (int)(30 * Noise(t, day, h, 18)) : x.Temp >= 16 && wet > 0.5 ? (int)(30 * Noise(t, day, h, 18)) : 0;
            x.Freezing = Math.Max(0, (x.Temp * 150 + 200) / 50 * 50);
            x.Uv = x.Night ? 0 : Math.Max(0, (int)Math.Round((5 - 4 * season) * Math.Sin(Math.PI * (h - 6) / 14) * (1 - 0.75 * c)));
            x.Feel = x.Temp <= 10 ? x.Temp - x.Wind / 10 : x.Temp >= 27 ? x.Temp + (x.Humidity - 40) / 10 : x.Temp;
            x.Visibility = fog ? "0.5 km" : wetHour ? "5 km" : "superiore a 10 km";
            x.Text = words[x.Sky] + (wetHour ? " con " + words[x.Phenomenon] : "");
            return x;
        }

        public static List<Hour> Day(string town, DateTime date)
        {
            return Enumerable.Range(0, 24).Where(h => !TimeZoneInfo.Local.IsInvalidTime(date.Date.AddHours(h))).Select(h => At(town, date, h)).ToList();
        }

        private static string Special(List<Hour> day)
        {
            Hour worst = day.OrderByDescending(x => x.Rank).First();
            return worst.Rank >= 40 ? worst.Code : "";
        }

        public static XElement E(string name, params object[] content)
        {
            return new XElement(name, content);
        }

        public static XElement Week(string town, DateTime today)
        {
            return E("previsioni", Enumerable.Range(1, town == "" ? 0 : 6).Select(i => Day(town, today.AddDays(i))).Select(day => E("previsione",
                E("epoch", Epoch(day[0].Local.AddHours(12))), E("Tmax", day.Max(x => x.Temp)), E("Tmin", day.Min(x => x.Temp)),
                E("codStatoCielo", day.Where(x => x.Local.Hour >= 8 && x.Local.Hour <= 20).OrderByDescending(x => x.Rank).First().Code),
                E("fenomenoParticolare", Special(day)))));
        }

        public static XElement NextHour(string town, DateTime now)
        {
            List<Hour> day = Day(town == "" ? "-" : town, now.Date);
            Hour x = day.FirstOrDefault(y => y.Local.Hour >= Math.Min(23, now.Hour + 1)) ?? day.Last();
            return E("previsioni", town == "" ? null : E("citta", new XAttribute("nome", town), E("Tmax", day.Max(y => y.Temp)),
                E("Tmin", day.Min(y => y.Temp)), E("stato_cielo", x.Text), E("codStatoCielo", x.Code), E("GN", x.Night ? 1 : 0),
                E("fenomeno_particolare", Special(day)), E("epoch", Epoch(x.Local))));
        }

        public static XElement HourElement(Hour x, bool detail)
        {
            return E("previsione", E("gn", x.Night ? 1 : 0), E("epoch", Epoch(x.Local)), E("ora", x.Local.ToString("HH:mm", CultureInfo.InvariantCulture)),
                E("temperatura", x.Temp + (detail ? "C" : " C")), E("precipitazioniCumulate", x.Rain.ToString("0.0", CultureInfo.InvariantCulture)),
                E("indiceFenomeno", x.Phenomenon), E("codStatoCielo", x.Sky), E("probabilitaPrecipitazione", x.Probability + "%"), E("TXT", x.Text),
                E("provenienzaVento", x.Direction), E("intensitaVento", x.Wind + " km/h"), E("rafficaMaxVento", (detail ? "max " : "") + x.Gust + " km/h"),
                E("visibilita", x.Visibility), E("umidita", x.Humidity + "%"), E("zeroTermico", x.Freezing + " m"), E("UVIndex", x.Uv),
                detail ? E("temperaturaPercepita", x.Feel + ".000") : null, detail ? E("probTemporali", x.Thunder + ".000") : null);
        }
    }
}
