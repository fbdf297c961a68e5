/*
 * Combines an injected HTTP getter with a parser: it downloads the text at a URL and turns it into
 * a T.
 */
using System;
using Telrerix.XamarinForm.Portable.Interface;
using Ng.Util;

namespace Telrerix.XamarinForm.Portable.Service
{
    public class TGetter<T>
    {
        private readonly INgHttpResultGetter httpResultGetter;
        private readonly INgParser<T> xmlParser;

        public TGetter(INgHttpResultGetter httpResultGetter, INgParser<T> xmlParser)
        {
            this.httpResultGetter = httpResultGetter;
            this.xmlParser = xmlParser;
        }

        public async System.Threading.Tasks.Task<T> Get(string url)
        {
            // A failed download propagates before the parser runs. The parser receives the
            // downloaded string as is.
            var content = await httpResultGetter.Get(url);
            return xmlParser.Parse(content);
        }
    }
}
