// Stands in for the forecast server the app calls: a loopback HTTP server, also reached as a proxy, serving its five XML endpoints.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;

namespace ForecastServer
{
    public sealed class Server : IDisposable
    {
        private readonly TcpListener listener;

        public Server(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(Accept);
        }

        public int Port { get; private set; }

        public void Dispose()
        {
            listener.Stop();
        }

        private async Task Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(client));
            }
        }

        private static void Handle(TcpClient client)
        {
            using (client)
            {
                try
                {
                    client.ReceiveTimeout = client.SendTimeout = 10000;
                    Stream stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.UTF8);
                    string[] request = (reader.ReadLine() ?? "").Split(' ');
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    XElement xml = request.Length == 3 && request[0] == "GET" ? Answer(request[1]) : null;
                    byte[] body = Encoding.UTF8.GetBytes(xml == null ? "Not Found" : "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + xml);
                    byte[] head = Encoding.ASCII.GetBytes((xml == null ? "HTTP/1.1 404 Not Found\r\nContent-Type: text/plain" : "HTTP/1.1 200 OK\r\nContent-Type: text/xml") +
                        "; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
                catch (Exception)
                {
                }
            }
        }

        public static XElement Answer(string target)
        {
            Uri uri;
            if (!Uri.TryCreate(new Uri("http://localhost"), target, out uri))
            {
                return null;
            }
            NameValueCollection query = HttpUtility.ParseQueryString(uri.Query);
            Func<string, string> get = key => (query[key] ?? "").Trim();
            string town = get("citta");
            long number = 0;
            switch (uri.AbsolutePath)
            {
                case "/XML/getCitta.php":
                    double lat, lng;
                    var near = double.TryParse(get("lat"), NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                        && double.TryParse(get("lng"), NumberStyles.Float, CultureInfo.InvariantCulture, out lng) ? Forecast.Nearest(lat, lng) : null;
                    return near == null ? new XElement("citta") : new XElement("citta", new XAttribute("nome", near.Item1), new XAttribute("lat", near.Item2), new XAttribute("lng", near.Item3));
                case "/XML/getPrevisioneNextHour.php":
                    return Forecast.NextHour(town, DateTime.Now);
                case "/XML/getPrevisioneSettimana.php":
                    return Forecast.Week(town, DateTime.Today);
                case "/XML/getPrevisioneGiornoXamarin.php":
                    bool day = town != "" && long.TryParse(get("shift"), out number) && Math.Abs(number) <= 366;
                    return Forecast.E("previsioni", day ? Forecast.Day(town, DateTime.Today.AddDays(number)).Select(x => Forecast.HourElement(x, false)) : null);
                case "/XML/getPrevisioneOraUniversalWindows.php":
                    DateTime local = town != "" && long.TryParse(get("epoch"), out number) && number >= 0 && number < 253402300799L
                        ? DateTimeOffset.FromUnixTimeSeconds(number).LocalDateTime : DateTime.MinValue;
                    return Forecast.E("previsioni", local == DateTime.MinValue ? null : Forecast.HourElement(Forecast.At(town, local.Date, local.Hour), true));
                default:
                    return null;
            }
        }
    }
}
