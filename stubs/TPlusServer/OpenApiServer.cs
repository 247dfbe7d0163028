// Stand-in for the T+ open-API server: an HttpListener that logs one account in, hands out
// tokens and answers API calls made with them. It checks no signature and runs no business:
// a call with a known token is printed and answered "null".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TPlusServer
{
    public class OpenApiServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly HashSet<string> accessTokens = new HashSet<string>();
        private readonly string userName;
        private readonly string password;
        private readonly int accountNumber;
        private readonly TextWriter log;

        private OpenApiServer(string prefix, string userName, string password, int accountNumber, TextWriter log)
        {
            listener.Prefixes.Add(prefix);
            this.userName = userName;
            this.password = password;
            this.accountNumber = accountNumber;
            this.log = log ?? Console.Out;
        }

        /// <summary>Serves the one account at prefix (e.g. http://127.0.0.1:5080/) until disposed.</summary>
        public static OpenApiServer Start(string prefix, string userName, string password, int accountNumber, TextWriter log = null)
        {
            var server = new OpenApiServer(prefix, userName, password, accountNumber, log);
            server.listener.Start();
            Task.Run(server.Serve);
            return server;
        }

        public void Dispose()
        {
            listener.Close();
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = await reader.ReadToEndAsync();
                var (status, reply) = Answer(context.Request.Url.AbsolutePath.Trim('/'), context.Request.Headers["OpenToken"], body);
                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        }

        private (int, string) Answer(string path, string accessToken, string body)
        {
            lock (accessTokens)
            {
                if (path == "token")
                {
                    var login = JObject.Parse(body);
                    if ((string)login["userName"] == userName && (string)login["password"] == password && (int?)login["accountNumber"] == accountNumber)
                        return (200, NewTokens());
                    return (401, JsonConvert.SerializeObject(new { message = "用户名、密码或账套号错误" }));
                }
                if (path == "token/refresh")
                {
                    if (accessTokens.Remove((string)JObject.Parse(body)["accessToken"] ?? ""))
                        return (200, NewTokens());
                    return (401, JsonConvert.SerializeObject(new { message = "token无效" }));
                }
                if (path.StartsWith("api/"))
                {
                    if (accessToken == null || !accessTokens.Contains(accessToken))
                        return (200, JsonConvert.SerializeObject(new { code = "EXSM0003", message = "token已失效，请重新登录" }));
                    log.WriteLine(path.Substring(4) + " " + body);
                    return (200, "null");
                }
                return (404, JsonConvert.SerializeObject(new { message = "unknown path " + path }));
            }
        }

        private string NewTokens()
        {
            var accessToken = Guid.NewGuid().ToString("N");
            accessTokens.Add(accessToken);
            return JsonConvert.SerializeObject(new { access_token = accessToken, refresh_token = Guid.NewGuid().ToString("N") });
        }
    }
}
