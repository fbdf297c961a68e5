/*
 * Declares the contract for asynchronously fetching the response body at a URL as text.
 */
using Ng.Util;
using System.Net.Http;
using System.Threading.Tasks;

namespace Telrerix.XamarinForm.Portable.Interface
{
    public interface INgHttpResultGetter
    {
        Task<string> Get(string url);
    }
}
