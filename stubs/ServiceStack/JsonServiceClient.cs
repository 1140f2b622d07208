// Stand-in for ServiceStack's JsonServiceClient (ServiceStack.Client is not served by NuGet here):
// the calls TestApplication makes, done over HttpWebRequest with JSON bodies by Newtonsoft.Json.
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace ServiceStack
{
    public class JsonServiceClient
    {
        /// <summary>
        /// Shared by every call, so the session cookie of the sign-in goes with later requests.
        /// </summary>
        private readonly CookieContainer cookies = new CookieContainer();

        public JsonServiceClient(string baseUri)
        {
            BaseUri = baseUri;
        }

        public string BaseUri { get; }

        /// <summary>
        /// Posts to the service's reply path for the request type, for example
        /// /json/reply/Authenticate.
        /// </summary>
        public TResponse Post<TResponse>(IReturn<TResponse> request)
        {
            return Post<TResponse>("/json/reply/" + request.GetType().Name, request);
        }

        public TResponse Post<TResponse>(string relativeUrl, object request)
        {
            return Send<TResponse>("POST", relativeUrl, request);
        }

        public TResponse Get<TResponse>(string relativeUrl)
        {
            return Send<TResponse>("GET", relativeUrl, null);
        }

        public TResponse Delete<TResponse>(string relativeUrl)
        {
            return Send<TResponse>("DELETE", relativeUrl, null);
        }

        /// <summary>
        /// An HttpWebResponse is handed back open for the caller to read; any other type is read
        /// from the JSON body. An error status becomes a WebServiceException; a request that gets
        /// no reply at all keeps its WebException.
        /// </summary>
        private TResponse Send<TResponse>(string method, string relativeUrl, object request)
        {
            var webRequest = (HttpWebRequest)WebRequest.Create(BaseUri.TrimEnd('/') + "/" + relativeUrl.TrimStart('/'));
            webRequest.Method = method;
            webRequest.Accept = "application/json";
            webRequest.CookieContainer = cookies;
            if (request != null)
            {
                webRequest.ContentType = "application/json";
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request));
                using (var stream = webRequest.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)webRequest.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse errorResponse)
            {
                using (errorResponse)
                    throw new WebServiceException(ex.Message, (int)errorResponse.StatusCode, errorResponse.StatusDescription);
            }

            if (typeof(TResponse) == typeof(HttpWebResponse))
                return (TResponse)(object)response;
            using (var reader = new StreamReader(response.GetResponseStream()))
                return JsonConvert.DeserializeObject<TResponse>(reader.ReadToEnd());
        }
    }
}
