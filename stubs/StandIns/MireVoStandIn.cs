// Stand-in for the older HTTP/XML service that MireVoRequest.Execute posts to: an HttpListener on this machine that
// the tests start in-process. It dispatches on the query parameter "s" (the service name), refuses a wrong sign
// (HTTP 403), and answers text/xml (utf-8) with the root element and fields the project's response class for that
// service reads: status 1 and values computed from the posted ones, or the token error status 3 when "token" is
// missing. Nothing of the real back end is rebuilt beyond that.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace StandIns
{
    public class MireVoStandIn : HttpStandIn
    {
        public const string DefaultUrl = "http://127.0.0.1:47312/";

        /// <summary>The key the sign is checked with: the client's IConfigUtils.GETKEY.</summary>
        public string SignKey { get; set; }

        /// <summary>Service name and posted form of every request answered, in order.</summary>
        public List<KeyValuePair<string, Dictionary<string, string>>> Received { get; private set; }

        public MireVoStandIn(string url, string signKey)
            : base(url)
        {
            SignKey = signKey;
            Received = new List<KeyValuePair<string, Dictionary<string, string>>>();
        }

        public static MireVoStandIn Start(string signKey, string url = DefaultUrl)
        {
            var service = new MireVoStandIn(url, signKey);
            service.Listen();
            return service;
        }

        protected override void Serve(HttpListenerContext context)
        {
            var form = ReadBody(context).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => pair[0], pair => pair.Length > 1 ? Uri.UnescapeDataString(pair[1]) : "");
            string service = context.Request.QueryString["s"] ?? "";
            string xml = null;
            if (!form.ContainsKey("sign") || form["sign"] != Sign(form))
            {
                context.Response.StatusCode = 403;
            }
            else
            {
                lock (Received)
                {
                    Received.Add(new KeyValuePair<string, Dictionary<string, string>>(service, form));
                }
                xml = Answer(service, form);
                if (xml == null)
                {
                    context.Response.StatusCode = 404;
                }
            }
            Reply(context, xml == null ? "" : "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" + xml);
        }

        /// <summary>The client's sign rule: lower hex MD5 (UTF-8) of the sorted non-empty pairs joined by "&amp;", then the key.</summary>
        private string Sign(Dictionary<string, string> form)
        {
            var pairs = form.Keys.OrderBy(k => k, StringComparer.CurrentCulture)
                .Where(k => form[k] != "" && k != "sign" && k != "risk_info")
                .Select(k => k + "=" + form[k]);
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(string.Join("&", pairs) + SignKey));
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
        }

        /// <summary>The answer of one service, without the XML declaration; null for an unknown service.</summary>
        private static string Answer(string service, Dictionary<string, string> form)
        {
            Func<string, string> p = k => form.ContainsKey(k) ? form[k] : "";
            string root, fields;
            switch (service)
            {
                case "cn.jpay.api.payin":
                    root = "fundinfo";
                    fields = E("returl", DefaultUrl + "payin?amount=" + p("amount") + "&paytype=" + p("paytype"));
                    break;
                case "cn.jpay.api.itemupdate":
                    root = "shopinfo";
                    fields = "";
                    break;
                case "cn.fennonex.api.itemquerybyid":
                    root = "shopinfo";
                    string[] outerIds = p("outer_ids").Split(',');
                    fields = N("orderlists", string.Concat(p("tids").Split(',').Select((tid, i) =>
                    {
                        string outerId = i < outerIds.Length ? outerIds[i] : "";
                        return N("orderlist", E("tid", tid) + E("iswares", outerId == "" ? "0" : "1") + E("isordered", "0")
                            + E("orderstatus", "") + E("OrderId", "") + E("WaresId", outerId));
                    })));
                    break;
                case "cn.fennonex.api.tradeadd":
                    root = "orderinfo";
                    fields = E("amount", p("num"));
                    break;
                case "cn.fennonex.api.tradagree":
                    root = "tradeinfo";
                    fields = "";
                    break;
                case "cn.fennonex.api.tradeget":
                    root = "orderinfo";
                    fields = E("orderid", p("orderid")) + E("tid", p("tid")) + string.Concat(("seller,sellertruename,sellermobile,waresid,buyer,"
                        + "buyertruename,buyermobile,company_code,out_sid,consigneeaddress,remark").Split(',').Select(n => E(n, "")));
                    break;
                case "cn.fennonex.api.tradefinish":
                case "cn.fennonex.api.traderefund":
                case "cn.fennonex.api.traderefuse":
                    root = "orderinfo";
                    fields = "";
                    break;
                case "cn.fennonex.api.traderflist":
                    root = "orderinfo";
                    fields = N("orderlists", N("orderlist", E("type", "1") + E("seller", p("userid")) + E("ordertype", "0") + E("reason", "")
                        + E("amount", "0") + E("explain", p("orderid")) + E("rf_status", "0") + E("username", p("userid"))
                        + E("company_code", "") + E("out_sid", "") + E("addr", "") + E("addtime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))));
                    break;
                case "cn.fennonex.api.tradesend":
                    root = "orderinfo";
                    fields = E("tb_status", "1") + E("reason", Uri.EscapeDataString(p("company_code") + " " + p("out_sid")));
                    break;
                case "cn.fennonex.api.tradetemplateget":
                    root = "templatelist";
                    fields = E("temp_id", "T" + p("userid")) + E("temp_name", Uri.EscapeDataString("模板" + p("userid"))) + E("temp_valuation", "0")
                        + E("temp_source", "") + N("templateinfolists", N("templateinfolists", E("service_type", "express") + E("destination", "")
                        + E("start_fee", "10") + E("start_standard", "1") + E("add_fee", "5") + E("add_standard", "1")));
                    break;
                default:
                    return null;
            }
            bool token = p("token") != "";
            return N(root, E("status", token ? "1" : "3") + (token ? fields : ""));
        }

        /// <summary>An element holding text.</summary>
        private static string E(string name, string text)
        {
            return N(name, SecurityElement.Escape(text));
        }

        /// <summary>An element holding the given markup.</summary>
        private static string N(string name, string inner)
        {
            return "<" + name + ">" + inner + "</" + name + ">";
        }
    }
}
