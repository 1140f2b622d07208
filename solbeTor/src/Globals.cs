/*
 * Keeps the base addresses of three local web endpoints and turns an address into its
 * listen-on-all-hosts form by putting * in place of the host.
 */
using System;

namespace solbeTor
{
    public class Globals
    {
        public static string WinPadClientAPIBaseUri = "http://localhost:8444/";
        public static string WinPadServerAPIBaseUri = "https://localhost:8443/";
        public static string WinPadDeviceAPIBaseUri = "https://localhost:8445/";

        /// <summary>
        /// new Uri throws UriFormatException for text that is not an absolute URI.
        /// </summary>
        public static string GetListeningAllFromUri(string uri)
        {
            return GetListeningAllFromUri(new Uri(uri));             
        }

        public static string GetListeningAllFromUri(Uri uri)
        {
            var strUri = new UriBuilder(uri)
            {
                Host = "allhosts"
            }.Uri.ToString();
            return strUri.Replace("allhosts","*");
        }
    }
}
