// Stand-in for Top.Api.Util.TopUtils of the Taobao open platform SDK: the two helpers the library calls on a
// platform callback URL. They do their real work: the callback sign is the base64 MD5 (UTF-8) of
// top_appkey + top_parameters + top_session + the secret, and top_parameters is a base64 query string.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Top.Api.Util
{
    public static class TopUtils
    {
        /// <summary>Checks top_sign of a callback URL against the sign of its values with the given secret.</summary>
        public static bool VerifyTopResponse(string callbackUrl, string appSecret)
        {
            IDictionary<string, string> query = SplitQuery(new Uri(callbackUrl).Query.TrimStart('?'), Uri.UnescapeDataString);
            string appKey, parameters, session, sign;
            if (!query.TryGetValue("top_parameters", out parameters) || !query.TryGetValue("top_sign", out sign))
            {
                return false;
            }
            query.TryGetValue("top_appkey", out appKey);
            query.TryGetValue("top_session", out session);
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(appKey + parameters + session + appSecret));
                return Convert.ToBase64String(hash) == sign;
            }
        }

        /// <summary>Decodes the base64 top_parameters into its name/value pairs.</summary>
        public static IDictionary<string, string> DecodeTopParams(string topParams, Encoding encoding)
        {
            if (string.IsNullOrEmpty(topParams))
            {
                return null;
            }
            string text = encoding.GetString(Convert.FromBase64String(topParams));
            return SplitQuery(text, v => System.Web.HttpUtility.UrlDecode(v, encoding));
        }

        private static IDictionary<string, string> SplitQuery(string query, Func<string, string> decode)
        {
            var result = new Dictionary<string, string>();
            foreach (string pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int at = pair.IndexOf('=');
                if (at > 0)
                {
                    result[pair.Substring(0, at)] = decode(pair.Substring(at + 1));
                }
            }
            return result;
        }
    }
}
