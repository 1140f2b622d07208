using System;
using ServiceStack;

namespace TestApplication
{
    public class Globals
    {
        /// <summary>
        /// Created by ConnectionUserControl at sign-in; every later call goes through it.
        /// </summary>
        public static JsonServiceClient Client;

        /// <summary>
        /// Port of the service, the one of the library's default server address.
        /// </summary>
        public static int Port = new Uri(solbeTor.Globals.WinPadServerAPIBaseUri).Port;
    }
}
