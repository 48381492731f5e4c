/*
 * Cookie handler whose SetCookies method and Cookies getter both throw an Exception carrying the
 * wrongVersion message, so any cookie access through this class fails at once.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace BelraTro.Helpers
{
    public class NativeCookieHandler
    {
        const string wrongVersion = "You're referencing the Portable version in your App - you need to reference the platform (iOS/Android) version";

        public void SetCookies(IEnumerable<Cookie> cookies)
        {
            throw new Exception(wrongVersion);
        }

        public List<Cookie> Cookies
        {
            get
            {
                throw new Exception(wrongVersion);
            }
        }
    }
}
