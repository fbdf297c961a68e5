// Stands in for the forecast server the app calls: serves it on 127.0.0.1 until the process is stopped.
using System;
using System.Threading;

namespace ForecastServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8080;
            if (args.Length != 0 && (args.Length != 2 || args[0] != "--port" || !int.TryParse(args[1], out port) || port < 0 || port > 65535))
            {
                Console.Error.WriteLine("usage: ForecastServer [--port N]   (default 8080; 0 = a free port)");
                return 2;
            }
            using (var server = new Server(port))
            {
                Console.WriteLine("Forecast server on http://127.0.0.1:" + server.Port + "/ (HTTP_PROXY=http://127.0.0.1:" + server.Port + ")");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
