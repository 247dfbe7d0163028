/*
 * Drives Request's login, token refresh and Post against an OpenApiServer started for each test.
 * The server accepts user demo, password secret and account 1, and logs every API call it accepts
 * into a StringWriter, so the tests can see which calls reached it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using LanvoBex.TPlus.Models;
using TPlusServer;
using Xunit;

namespace LanvoBex.TPlus.Tests
{
    /// <summary>
    /// Request against the stand-in T+ server on a free loopback port. Request keeps its login in
    /// statics, so these tests stay in one class and reset them.
    /// </summary>
    public class RequestTests : IDisposable
    {
        /// <summary>
        /// Keeps the key TokenManage holds when the class loads, so Reset can restore it after a
        /// test swaps in a generated key.
        /// </summary>
        private static readonly string PlaceholderKey = TokenManage.loadedRSA;
        private readonly StringWriter calls = new StringWriter();
        private readonly OpenApiServer server;
        private readonly string url;

        public RequestTests()
        {
            Reset();
            // Port 0 lets the system pick a free port. The probe is stopped so the server can
            // listen on that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            server = OpenApiServer.Start(url, "demo", "secret", 1, calls);
        }

        public void Dispose()
        {
            server.Dispose();
            Reset();
        }

        private static void Reset()
        {
            // Request keeps its token and config in statics, so clearing them before and after
            // each test stops one test's login from carrying into the next.
            Request.token = default;
            Request.tplusConfig = null;
            TokenManage.loadedRSA = PlaceholderKey;
        }

        /// <summary>
        /// iType 0 leaves the version choice to Login, as the first two tests show.
        /// </summary>
        private TplusConfig Config(int iType = 0, string password = "secret", int accountNum = 1) =>
            new TplusConfig { ServerUrl = url, UserName = "demo", PassWord = password, AccountNum = accountNum, iType = iType };

        [Fact]
        public void Login_falls_back_to_version_1_when_the_key_cannot_be_loaded()
        {
            Assert.True(Request.Login(Config(), out var msg));

            // msg reports the open-API version that login used.
            Assert.Equal("1", msg);
            Assert.Equal(1, Request.tplusConfig.iType);
            Assert.False(string.IsNullOrEmpty(Request.token.accessToken));
        }

        [Fact]
        public void Login_uses_version_2_with_a_key_it_can_load()
        {
            // A usable key in .NET's RSA XML form, including the private part.
            using var rsa = RSA.Create(2048);
            TokenManage.loadedRSA = rsa.ToXmlString(true);

            Assert.True(Request.Login(Config(), out var msg));
            Assert.Equal("2", msg);
        }

        [Fact]
        public void Login2_tests_the_credentials_only_and_gives_the_server_message()
        {
            Assert.True(Request.Login2(Config(1), out var ok));
            Assert.Equal("登录成功", ok);

            Assert.False(Request.Login2(Config(1, "wrong"), out var msg));
            Assert.Equal("用户名、密码或账套号错误", msg);
            Assert.Null(Request.tplusConfig);
            Assert.Null(Request.token.accessToken);
        }

        [Fact]
        public void Post_refuses_a_config_without_account_number()
        {
            // Account number 0 is rejected before any login: no config is stored and no call
            // reaches the server.
            Assert.Equal("Tplus账号序号不能为空", Request.Post("SaleOrder/Create", "{}", Config(accountNum: 0)));
            Assert.Null(Request.tplusConfig);
            Assert.Equal("", calls.ToString());
        }

        [Fact]
        public void Post_logs_in_on_the_first_call_and_returns_the_reply()
        {
            var reply = Request.Post("SaleOrder/Create", "{\"dto\":{\"Code\":\"SO-1\"}}", Config());

            Assert.Equal("null", reply);
            Assert.True(TpResultValue.Success(reply, out _));
            // The server logs the API name (the path after "api/") and the body, and its "null"
            // reply counts as success.
            Assert.Equal("SaleOrder/Create {\"dto\":{\"Code\":\"SO-1\"}}", calls.ToString().Trim());
        }

        [Fact]
        public void Post_logs_in_again_after_a_stale_token()
        {
            // The planted token looks valid for a day, but the server never issued it and rejects
            // the call. Post is expected to log in again and retry.
            Request.tplusConfig = Config(1);
            Request.token = ("stale", "stale", DateTime.Now.AddDays(1));

            Assert.Equal("null", Request.Post("SaleOrder/Create", "{}", Config(1)));
            Assert.NotEqual("stale", Request.token.accessToken);
        }

        [Fact]
        public void Post_refreshes_an_expired_token_through_version_1()
        {
            Assert.True(Request.Login(Config(1), out _));
            var expired = Request.token.accessToken;
            // Backdating the expiry makes Post refresh first. The server grants a refresh only for
            // an access token it issued, so a new token and a future expiry prove the refresh ran.
            Request.token.expires = DateTime.Now.AddMinutes(-1);

            Assert.Equal("null", Request.Post("SaleOrder/Create", "{}", Config(1)));
            Assert.NotEqual(expired, Request.token.accessToken);
            Assert.True(Request.token.expires > DateTime.Now);
        }
    }
}
