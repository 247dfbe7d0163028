// Stand-in for the T+ open-API client SDK (see TplusOpenApiClient.cs): version 1.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Chanjet.TC.OpenApiSDKCore
{
    public class TplusOpenApiV1Client : TplusOpenApiClient
    {
        public TplusOpenApiV1Client(string serverUrl, string appKey, string appSecret) : base(serverUrl, appKey, appSecret)
        {
        }

        /// <summary>Logs in; gives the access token and the refresh token.</summary>
        public Task<Tuple<string, string>> GetAccessToken(string userName, string password, int accountNumber, DateTime timestamp)
        {
            return Token("token", new { userName, password, accountNumber, timestamp });
        }

        /// <summary>Swaps an access token for a new token pair.</summary>
        public Task<Tuple<string, string>> ReLogin(string accessToken)
        {
            return Token("token/refresh", new { accessToken });
        }

        /// <summary>Calls an API with the parameters as its JSON body; gives the reply body.</summary>
        public Task<string> Call(string apiName, Dictionary<string, object> parameters, string accessToken, string refreshToken)
        {
            return Send("api/" + apiName, parameters, accessToken);
        }
    }
}
