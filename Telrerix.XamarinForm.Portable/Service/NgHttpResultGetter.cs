/*
 * Downloads the body at a URL as a string, using an HttpClient built on ModernHttpClient's
 * NativeMessageHandler. Get simply awaits the private helper.
 */
using Telrerix.XamarinForm.Portable.Interface;
using System.Net.Http;
using System.Threading.Tasks;
using Ng.Util;
using ModernHttpClient;

namespace Telrerix.XamarinForm.Portable.Service
{
    public class NgHttpResultGetter : INgHttpResultGetter
    {
        #region Methods
        public async Task<string> Get(string url)
        {
            return await GetHttpContent(url);
        }

        private async Task<string> GetHttpContent(string url)
        {
            // A new client is created and disposed for every request, so no state carries between
            // calls. Awaiting inside the using block keeps the client alive until the download
            // finishes.
            using (HttpClient client = new HttpClient(new NativeMessageHandler()))
            {
                return await client.GetStringAsync(url);
            }
        }
        #endregion
    }
}
