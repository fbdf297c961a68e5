// Stand-in for ModernHttpClient: the native handler is a plain HttpClientHandler here, so the standard
// proxy setting (HTTP_PROXY, or HttpClient.DefaultProxy) applies. It counts the requests in flight,
// so that the platform can tell when the app is idle.
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
        private static int pendingRequests;

        public static int PendingRequests
        {
            get { return Volatile.Read(ref pendingRequests); }
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Interlocked.Increment(ref pendingRequests);
            try
            {
                var response = await base.SendAsync(request, cancellationToken);
                await response.Content.LoadIntoBufferAsync();
                return response;
            }
            finally
            {
                Interlocked.Decrement(ref pendingRequests);
            }
        }
    }
}
