// Stand-in for the T+ open-API client SDK (see TplusOpenApiClient.cs): version 2, which signs
// every request body with the private key it is given in .NET's RSA XML form.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Chanjet.TC.OpenApiSDKCore
{
    public class TplusOpenApiV2Client : TplusOpenApiClient
    {
        private readonly RSA rsa = RSA.Create();

        /// <summary>A key that can't be read throws CryptographicException.</summary>
        public TplusOpenApiV2Client(string serverUrl, string appKey, string appSecret, string privateKey) : base(serverUrl, appKey, appSecret)
        {
            rsa.FromXmlString(privateKey);
        }

        /// <summary>Logs in; gives the access token and the refresh token.</summary>
        public Task<Tuple<string, string>> GetAccessToken(string userName, string password, int accountNumber)
        {
            return Token("token", new { userName, password, accountNumber });
        }

        /// <summary>
        /// Calls an API, under the path prefix if one is given, with the parameters as its JSON
        /// body; gives the reply body.
        /// </summary>
        public Task<string> Call(string pathPrefix, string apiName, Dictionary<string, object> parameters, string accessToken, string refreshToken)
        {
            return Send(pathPrefix + "api/" + apiName, parameters, accessToken);
        }

        protected override void Sign(HttpRequestMessage request, string body)
        {
            var signature = rsa.SignData(Encoding.UTF8.GetBytes(body), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            request.Headers.Add("Signature", Convert.ToBase64String(signature));
        }
    }
}
