// Stand-in for ModernHttpClient: the native handler is a plain HttpClientHandler here, so the standard
// proxy setting (HTTP_PROXY, or HttpClient.DefaultProxy) applies. It counts the requests in flight,
// so that the platform can tell when the app is idle.
using System;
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

        // The caller's task completes on a pool thread, where HttpClient's remaining work and the app's post
        // to the main thread run inline, so a request stops counting only once its answer is on its way to the app.
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Interlocked.Increment(ref pendingRequests);
            var caller = new TaskCompletionSource<HttpResponseMessage>();
            Action start = () => Task.Run(async () =>
            {
                try
                {
                    var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                    await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);
                    caller.SetResult(response);
                }
                catch (Exception e)
                {
                    caller.SetException(e);
                }
                finally
                {
                    Interlocked.Decrement(ref pendingRequests);
                }
            });
            var context = SynchronizationContext.Current;
            if (context == null)
                start();
            else
                context.Post(state => start(), null);
            return caller.Task;
        }
    }
}
