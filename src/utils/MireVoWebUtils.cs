/*
 * HTTP helper for the service calls. It builds form-encoded query strings, sends GET and signed
 * POST requests through HttpWebRequest with a shared timeout, and reads replies as text, unzipping
 * gzip bodies first. DoPost signs its parameters with GetSignParas, which hashes a sorted
 * name=value string plus a key through GetMD5 and adds the result as "sign". Static helpers pull
 * parameters out of a callback URI and pass them to TopUtils for checking and decoding.
 */
using System;
using System.Collections;
using System.Collections.Generic;                   
using System.Linq;
using System.Text;
using System.Net;
using System.Threading;
using System.Web;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Diagnostics;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.activecode;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.utils {
	public sealed class MireVoWebUtils {
		/// <summary>
		/// In milliseconds, as HttpWebRequest.Timeout expects, so the default is 100 seconds.
		/// </summary>
		private int _timeout = 100000;
		public int Timeout {
			get {
				return this._timeout;
			}
			set {
				_timeout = value;
			}
		}

		public string BuildGetUrl(string url, IDictionary<string, string> parameters) {
			// Parameters are appended only when the URL has no "?" yet; if it already has one, the
			// dictionary is ignored.
			if (parameters != null && parameters.Count > 0 && !url.Contains("?")) {
				url = url + '?' + MireVoWebUtils.BuildQuery(parameters);
			}
			return url;
		}

		public static string BuildQuery(IDictionary<string, string> parameters) {
			StringBuilder query = new StringBuilder();
			IEnumerator<KeyValuePair<string, string>> dem = parameters.GetEnumerator();
			// True until the first pair is written, so "&" goes only between pairs: {a:"1", b:"",
			// c:"x y"} becomes "a=1&c=x%20y".
			bool hasParam = true;

			while (dem.MoveNext()) {
				string name = dem.Current.Key;
				string value = dem.Current.Value;
				// 忽略参数名或参数值为空的参数
				if (!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(value)) {
					if (!hasParam) {
						query.Append("&");
					}

					hasParam = false;

					query.Append(name);
					query.Append("=");

					// UTF-8编码参数 
					query.Append(Uri.EscapeDataString(value));
				}
			}

			return query.ToString();
		}

		public string DoGet(string url, IDictionary<string, string> parameters) {
			if (parameters != null && parameters.Count > 0 && !url.Contains("?")) {
				url = url + '?' + MireVoWebUtils.BuildQuery(parameters);
			}

			HttpWebRequest req = GetWebRequest(url, "GET");
			req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";

			HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
			// Unlike DoPost, there is no check for an empty CharacterSet before the encoding
			// lookup.
			Encoding encoding = Encoding.GetEncoding(rsp.CharacterSet);

			return GetResponseAsString(rsp, encoding);
		}

		public string DoPost(string url, System.Collections.Generic.Dictionary<string, string> parameters, string key) {
			// GetSignParas adds "sign" to the caller's own dictionary, so passing a dictionary
			// that already holds "sign", such as one reused from an earlier call, makes it throw.
			IDictionary<string, string> sParaTemp = this.GetSignParas(parameters, key);
			HttpWebRequest req = this.GetWebRequest(url, "POST");
			req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";

			byte[] postData = Encoding.UTF8.GetBytes(BuildQuery(sParaTemp));
			Debug.WriteLine(String.Format("url:{0} send", url));
			Stream reqStream = req.GetRequestStream();
			reqStream.Write(postData, 0, postData.Length);
			reqStream.Close();

			HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();

			if (string.IsNullOrEmpty(rsp.CharacterSet)) {
				Debug.WriteLine(String.Format("url:{0} fail", url));
				throw new System.IO.InvalidDataException(String.Format("url:{0} fail", url));
			}

			Encoding encoding = Encoding.GetEncoding(rsp.CharacterSet);

			return GetResponseAsString(rsp, encoding);
		}

		public string GetResponseAsString(HttpWebResponse rsp, Encoding encoding) {
			System.IO.Stream stream = null;
			System.IO.StreamReader reader = null;

			try {
				// 以字符流的方式读取HTTP响应
				stream = rsp.GetResponseStream();

                //在这里对接收到的页面内容进行处理
                if (rsp.Headers.AllKeys.Contains("Content-Encoding") && rsp.Headers["Content-Encoding"].ToLower() == "gzip")//如果使用了GZip则先解压
                    stream = new GZipStream(stream, CompressionMode.Decompress);

				reader = new StreamReader(stream, encoding);

				return reader.ReadToEnd();
			}
			finally {
				// 释放资源
				if (reader != null) reader.Close();
				// Closes the streams in reverse order of opening, and the response is closed even
				// when reading throws.
				if (stream != null) stream.Close();
				if (rsp != null) rsp.Close();
			}
		}

		public HttpWebRequest GetWebRequest(string url, string method) {
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
			// With Expect100Continue off, POST bodies go out at once instead of waiting for a 100
			// Continue reply.
			req.ServicePoint.Expect100Continue = false;
			req.Method = method;
			req.KeepAlive = true;
			req.UserAgent = "Top4Net";
			// Because gzip is advertised here, GetResponseAsString checks Content-Encoding before
			// reading.
			req.Headers.Add("Accept-Encoding", "gzip,deflate");
			req.Timeout = this._timeout;
			return req;
		}

		public static Dictionary<string, string> GetQueryParametersFromUri(Uri uri) {
			Dictionary<string, string> param = new Dictionary<string, string>();
			// A value runs to the next "&" (or "#") and is unescaped, so an encoded blob such as
			// top_parameters comes back whole. A name that appears twice makes Add throw.
			Regex regex = new Regex(@"(\w+)=([^&#]+)");
			// The pattern runs over the whole absolute URI, so any name=value text matches, not
			// only pairs after "?".
			MatchCollection matchs = regex.Matches(uri.AbsoluteUri);

			foreach (Match match in matchs) {
				param.Add(match.Groups[1].Value, Uri.UnescapeDataString(match.Groups[2].Value));
			}

			return param;
		}

		public static bool ValidateFallbackUrl(Uri uri) {
			return Top.Api.Util.TopUtils.VerifyTopResponse(uri.AbsoluteUri, "fenxiaoImpositionRequest");
		}

		public static System.Collections.Generic.Dictionary<string, string> DecodeTopParameters(Uri url) {
			// A URI without top_parameters makes the indexer throw KeyNotFoundException; if the
			// decoded result is not a Dictionary, the as cast returns null.
			return Top.Api.Util.TopUtils.DecodeTopParams(GetQueryParametersFromUri(url)["top_parameters"], Encoding.UTF8) as System.Collections.Generic.Dictionary<string, string>;
		}

		/// <summary>
		/// 编码参数
		/// </summary>
		/// <param name="originalParam">编码前的字符串</param>
		/// <returns></returns>
		public static string EncodeParameter(string originalParam) {
			// HttpUtility.UrlEncode writes a space as "+", whereas BuildQuery's
			// Uri.EscapeDataString writes "%20".
			return HttpUtility.UrlEncode(originalParam); ;
		}

		private IDictionary<string, string> GetSignParas(System.Collections.Generic.Dictionary<string, string> paras, string key) {
			StringBuilder query = new StringBuilder();
			ArrayList akeys = new ArrayList(paras.Keys);
			// Sorting the keys with ArrayList's default comparer makes the signed text independent
			// of dictionary order.
			akeys.Sort();
			string value;

			//参数排序
			foreach (String name in akeys) {
				value = paras[name];

				// Null or empty values and the "sign" and "risk_info" entries are left out of the
				// signed text, and values are joined unescaped.
				if (value != null && "".CompareTo(value) != 0 && "sign".CompareTo(name) != 0 && "risk_info".CompareTo(name) != 0) {
					query.Append(name + "=" + value + "&");
				}
			}

			if (query.Length > 0) {
				query.Remove(query.Length - 1, 1);
			}

			// The key follows the last pair directly: {b:"2", a:"1"} with key K hashes "a=1&b=2K".
			query.Append(key);
			string signClient = GetMD5(query.ToString(), "utf-8").ToLower();
			paras.Add("sign", signClient);

			return paras;
		}

		/// <summary>
		/// 计算MD5码
		/// </summary>
		/// <param name="encypStr">编码前的字符串</param>
		/// <returns></returns>
		public static string GetMD5(string encypStr, string charset) {
			string retStr;
			MD5CryptoServiceProvider m5 = new MD5CryptoServiceProvider();

			//创建md5对象
			byte[] inputBye;
			byte[] outputBye;

			//使用指定编码把字符串转化为字节数组，失败时使用GB2312
			try {
				inputBye = Encoding.GetEncoding(charset).GetBytes(encypStr);
			}
			catch {
				inputBye = Encoding.GetEncoding("GB2312").GetBytes(encypStr);
			}

			outputBye = m5.ComputeHash(inputBye);
			// BitConverter gives dash-separated pairs such as "0A-1B-…"; removing the dashes
			// leaves 32 upper-case hex digits, which GetSignParas lowers.
			retStr = BitConverter.ToString(outputBye);
			retStr = retStr.Replace("-", "").ToUpper();

			return retStr;
		}	
	}
}
