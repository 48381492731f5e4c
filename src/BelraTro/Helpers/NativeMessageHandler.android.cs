/*
 * HttpClientHandler subclass that adds a stored DisableCaching flag; both constructors leave every
 * handler setting at the HttpClientHandler defaults.
 */
using System.Net.Http;

namespace BelraTro.Helpers
{
    public class NativeMessageHandler : HttpClientHandler
    {
        const string wrongVersion = "You're referencing the Portable version in your App - you need to reference the platform (iOS/Android) version";

        public bool DisableCaching { get; set; }

        public NativeMessageHandler()
        {
        }

        public NativeMessageHandler(bool throwOnCaptiveNetwork, bool customSSLVerification, NativeCookieHandler cookieHandler = null)
        {
        }
    }
}
