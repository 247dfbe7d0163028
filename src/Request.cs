/*
 * Wraps the T+ OpenAPI SDK behind static methods that validate a TplusConfig, obtain an access
 * token and post JSON calls. The token tuple and tplusConfig are static and shared by all callers.
 * tplusConfig is adopted from the first config handed to Post or Login while no token exists. Post
 * goes through RequestParameters, whose Token reads log in via FirstLogin when the token is empty
 * and refresh via RefreshToken past expiry. iType 1 selects the V1 client; any other value selects
 * the V2 client with an RSA key.
 */
using System;
using System.Collections.Generic;
using LanvoBex.TPlus.Models;
using System.Security.Cryptography;
using Chanjet.TC.OpenApiSDKCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LanvoBex.TPlus
{
    public class Request
    {
        /// <summary>
        /// APPKEY
        /// </summary>
        static string Appkey { get; set; } = "<APP_KEY>";
        /// <summary>
        /// APPSECRET
        /// </summary>
        static string Appsecret { get; set; } = "<APP_SECRET>";
        /// <summary>
        /// Shared by every caller; expires is a local estimate of one day after login, not a value
        /// read from the server.
        /// </summary>
        public static (string accessToken, string refreshToken, DateTime expires) token;
        /// <summary>
        /// Stays null until Post or Login adopts a config; all token and call paths read their
        /// settings from it.
        /// </summary>
        public static TplusConfig tplusConfig { get; set; } = null;
        /// <summary>
        /// token
        /// </summary>
        static (string accessToken, string refreshToken, DateTime expires) Token
        {
            // The empty check runs first, so a freshly obtained token is then compared with its
            // new expiry, which lies a day ahead and passes.
            get
            {
                // token为空 || 日期过期 重新获取
                if (String.IsNullOrEmpty(token.accessToken))
                {
                    // The version text returned by FirstLogin is discarded here.
                    token = FirstLogin(out string msg);
                }
                if (token.expires < DateTime.Now)
                {
                    // Version 1 re-logs in with the old access token; any other version does a
                    // full V2 login again.
                    token = RefreshToken();
                }
                return token;
            }
        }
        /// <summary>
        /// 调用公共方法
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="json"></param>
        /// <returns></returns>
        ///
        public static string Post(string APIUrl, string json, TplusConfig config)
        {
            try
            {
                // Same five checks as Login and Login2. A failure here is turned into the returned
                // message by the catch below.
                if (config == null)
                    throw new Exception("Tplus对象为空");
                if (config.AccountNum == 0)
                    throw new Exception("Tplus账号序号不能为空");
                if (string.IsNullOrEmpty(config.UserName))
                    throw new Exception("Tplus账号不能为空");
                if (string.IsNullOrEmpty(config.PassWord))
                    throw new Exception("Tplus密码不能为空");
                if (string.IsNullOrEmpty(config.ServerUrl))
                    throw new Exception("Tplusw服务器地址不能为空");

                // Only the first config is kept. Once a config is stored, or a token exists, a
                // later argument just has to pass validation and is otherwise ignored.
                if ((tplusConfig == null) && string.IsNullOrEmpty(token.accessToken))
                    tplusConfig = config;
                //调用错误先重新登录，再次调用
                string result = string.Empty;
                // Counts responses flagged EXSM0003; the loop makes at most three calls.
                int iExceptionCount = 0;
                do
                {
                    result = RequestParameters(APIUrl, json);
                    // EXSM0003 is treated as a rejected token: clearing accessToken makes the next
                    // Token read run FirstLogin. Example: three flagged responses in a row end the
                    // loop, and the third one is returned.
                    if (result.Contains("EXSM0003"))
                    {
                        token.accessToken = null;
                        iExceptionCount++;
                    }
                    else
                    {
                        return result;
                    }
                } while (iExceptionCount < 3);
                return result;
            }
            catch (Exception ex)
            {
                // Errors come back as plain text, so callers receive a response body and an
                // exception message through the same string.
                return ex.Message;
            }
        }
        /// <summary>
        /// 接口测试登陆接口
        /// </summary>
        /// <param name="config"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool Login(TplusConfig config, out string msg)
        {
            try
            {
                if (config == null)
                    throw new Exception("Tplus对象为空");
                if (config.AccountNum == 0)
                    throw new Exception("Tplus账号序号不能为空");
                if (string.IsNullOrEmpty(config.UserName))
                    throw new Exception("Tplus账号不能为空");
                if (string.IsNullOrEmpty(config.PassWord))
                    throw new Exception("Tplus密码不能为空");
                if (string.IsNullOrEmpty(config.ServerUrl))
                    throw new Exception("Tplusw服务器地址不能为空");
                if ((tplusConfig == null) && string.IsNullOrEmpty(token.accessToken))
                    tplusConfig = config;
                // Always logs in afresh with the stored config and overwrites the shared token,
                // even a valid one; msg gets the version text FirstLogin settled on.
                token = FirstLogin(out string type);
                msg = type;
                // Success is judged only by a non-empty access token.
                return !string.IsNullOrEmpty(token.accessToken);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 接口测试登陆接口
        /// </summary>
        /// <param name="config"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool Login2(TplusConfig config, out string msg)
        {
            try
            {
                if (config == null)
                    throw new Exception("Tplus对象为空");
                if (config.AccountNum == 0)
                    throw new Exception("Tplus账号序号不能为空");
                if (string.IsNullOrEmpty(config.UserName))
                    throw new Exception("Tplus账号不能为空");
                if (string.IsNullOrEmpty(config.PassWord))
                    throw new Exception("Tplus密码不能为空");
                if (string.IsNullOrEmpty(config.ServerUrl))
                    throw new Exception("Tplusw服务器地址不能为空");
                // Uses the given config directly, so neither the shared token nor tplusConfig
                // changes, and V2 never falls back to V1 here.
                var model = FirstLogin(config);
                var t = model.accessToken;
                if (string.IsNullOrEmpty(t))
                {
                    msg = "登录失败";
                    return false;
                }
                else
                {
                    msg = "登录成功";
                    return true;
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                // When the exception message parses as a JSON object, its message field replaces
                // it, or null if that field is absent.
                if (IsJsonStart(msg))
                {
                    JObject jo = JsonConvert.DeserializeObject<JObject>(msg);
                    msg = jo["message"]?.ToString();
                }
                return false;
            }
        }
        /// <summary>
        /// True when the text deserializes as a JObject; false on any exception from the attempt.
        /// </summary>
        private static bool IsJsonStart(string strJson)
        {
            try
            {
                JsonConvert.DeserializeObject<JObject>(strJson);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// v1
        /// </summary>
        /// <returns></returns>
        static (string accessToken, string refreshToken, DateTime expires) TplusV1()
        {
            DateTime expires = DateTime.Now;
            // The same DateTime is passed to the SDK and then advanced one day for the local
            // expiry; the async call is blocked on synchronously.
            var tuple  = new TplusOpenApiV1Client(tplusConfig.ServerUrl, Appkey, Appsecret).GetAccessToken(tplusConfig.UserName, tplusConfig.PassWord, tplusConfig.AccountNum, expires).GetAwaiter().GetResult();
            string accessToken = tuple.Item1;
            string refreshToken = tuple.Item2;
            return (accessToken, refreshToken, expires.AddDays(1));
        }
        /// <summary>
        /// v2
        /// </summary>
        /// <returns></returns>
        static (string accessToken, string refreshToken, DateTime expires) TplusV2()
        {
            // The V2 login sends the RSA key string from TokenManage along with the credentials.
            var tuple = new TplusOpenApiV2Client(tplusConfig.ServerUrl, Appkey, Appsecret, TokenManage.loadedRSA).GetAccessToken(tplusConfig.UserName, tplusConfig.PassWord, tplusConfig.AccountNum).GetAwaiter().GetResult();
            string accessToken = tuple.Item1;
            string refreshToken = tuple.Item2;
            return (accessToken, refreshToken, DateTime.Now.AddDays(1));
        }
        /// <summary>
        /// v1刷新token
        /// </summary>
        /// <returns></returns>
        static (string accessToken, string refreshToken, DateTime expires) TplusV1ReLogin()
        {
            // Refreshes by handing the current access token to the V1 ReLogin call.
            var tuple = new TplusOpenApiV1Client(tplusConfig.ServerUrl, Appkey, Appsecret).ReLogin(token.accessToken).GetAwaiter().GetResult();
            string accessToken = tuple.Item1;
            string refreshToken = tuple.Item2;
            return (accessToken, refreshToken, DateTime.Now.AddDays(1));
        }
        /// <summary>
        /// 第一次登陆会尝试2种方式
        /// </summary>
        /// <returns></returns>
        /// 
        private static (string accessToken, string refreshToken, DateTime expires) FirstLogin(out string msg)
        {
            try
            {
                // msg starts as the stored version text and is overwritten wherever the branch
                // changes iType.
                msg = tplusConfig.iType.ToString();
                // Any value other than 1, including 0, is rewritten to 2 before V2 is tried, and
                // the change stays on the shared config.
                if (tplusConfig.iType == 1)
                {
                    // 版本1
                    return TplusV1();
                }
                else
                {
                    // 版本2
                    tplusConfig.iType = 2;
                    msg = "2";
                    return TplusV2();
                }
            }
            catch (CryptographicException)
            {
                // A CryptographicException switches the shared config to version 1 for all later
                // calls, then retries with the V1 login.
                tplusConfig.iType = 1;
                msg = "1";
                return TplusV1();
            }
            catch (Exception ex)
            {
                // Any other failure propagates to the public caller, whose catch turns it into a
                // message.
                throw ex;
            }
        }
        private static (string accessToken, string refreshToken, DateTime expires) FirstLogin(TplusConfig config)
        {
            DateTime expires = DateTime.Now;
            // Mirrors FirstLogin(out) but never changes config.iType and has no
            // CryptographicException fallback.
            if (config.iType == 1)
            {
                // 版本1
                var tuple = new TplusOpenApiV1Client(config.ServerUrl, Appkey, Appsecret).GetAccessToken(config.UserName, config.PassWord, config.AccountNum, expires).GetAwaiter().GetResult();
                string accessToken = tuple.Item1;
                string refreshToken = tuple.Item2;
                return (accessToken, refreshToken, expires.AddDays(1));
            }
            else
            {
                // 版本2
                var tuple = new TplusOpenApiV2Client(config.ServerUrl, Appkey, Appsecret, TokenManage.loadedRSA).GetAccessToken(config.UserName, config.PassWord, config.AccountNum).GetAwaiter().GetResult();
                string accessToken = tuple.Item1;
                string refreshToken = tuple.Item2;
                return (accessToken, refreshToken, expires.AddDays(1));
            }
        }
        /// <summary>
        /// 刷新token
        /// </summary>
        /// <returns></returns>
        static (string accessToken, string refreshToken, DateTime expires) RefreshToken()
        {
            // Only iType 1 has a refresh path; every other value falls through to a new V2 login.
            switch (tplusConfig.iType)
            {
                case 1:
                    return TplusV1ReLogin();
            }
            return TplusV2();
        }
        /// <summary>
        /// 请求接口
        /// </summary>
        /// <param name="apiName"></param>
        /// <param name="json"></param>
        /// <returns></returns>
        static string RequestParameters(string apiName, string json)
        {
            // json must deserialize to an object with string keys; otherwise the exception reaches
            // the catch in Post.
            var jsonDictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            // 尝试获取tocken
            var tokenTemp = Token;
            // Each Token access below reruns the getter's empty and expiry checks before the call
            // is sent.
            switch (tplusConfig.iType)
            {
                // 版本1
                case 1:
                    return new TplusOpenApiV1Client(tplusConfig.ServerUrl, Appkey, Appsecret).Call(apiName, jsonDictionary, Token.accessToken, Token.refreshToken).GetAwaiter().GetResult();
                default:
                    // 版本2
                    return new TplusOpenApiV2Client(tplusConfig.ServerUrl, Appkey, Appsecret, TokenManage.loadedRSA).Call(string.Empty, apiName, jsonDictionary, Token.accessToken, Token.refreshToken).GetAwaiter().GetResult();
            }
        }
    }
}
