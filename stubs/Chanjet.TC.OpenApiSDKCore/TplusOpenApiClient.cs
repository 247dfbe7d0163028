// Stand-in for the T+ open-API client SDK, which NuGet does not serve: the calls that the library
// makes, sent as JSON over HTTP to the server at serverUrl. A reply that is not a success status
// throws an Exception whose message is the reply body.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Chanjet.TC.OpenApiSDKCore
{
    public abstract class TplusOpenApiClient
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly Uri serverUrl;
        private readonly string appKey;
        private readonly string appSecret;

        protected TplusOpenApiClient(string serverUrl, string appKey, string appSecret)
        {
            this.serverUrl = new Uri(serverUrl.TrimEnd('/') + "/");
            this.appKey = appKey;
            this.appSecret = appSecret;
        }

        /// <summary>Adds what a version needs to a request before it is sent.</summary>
        protected virtual void Sign(HttpRequestMessage request, string body)
        {
        }

        /// <summary>Posts content as JSON to path and gives the reply body.</summary>
        protected async Task<string> Send(string path, object content, string accessToken = null)
        {
            var body = JsonConvert.SerializeObject(content);
            var request = new HttpRequestMessage(HttpMethod.Post, new Uri(serverUrl, path))
            {
                Content = new StringContent(body, Encoding.UTF8, "application/json")
            };
            request.Headers.Add("AppKey", appKey);
            request.Headers.Add("AppSecret", appSecret);
            if (accessToken != null)
                request.Headers.Add("OpenToken", accessToken);
            Sign(request, body);
            using var response = await Http.SendAsync(request);
            var reply = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
                throw new Exception(reply);
            return reply;
        }

        /// <summary>Posts to a token path and gives the access and refresh tokens of the reply.</summary>
        protected async Task<Tuple<string, string>> Token(string path, object content)
        {
            var reply = JObject.Parse(await Send(path, content));
            return Tuple.Create((string)reply["access_token"], (string)reply["refresh_token"]);
        }
    }
}
