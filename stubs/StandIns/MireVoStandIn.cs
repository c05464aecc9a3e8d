// Stand-in for the older HTTP/XML service that MireVoRequest.Execute posts to: an HttpListener on this machine that
// the tests start in-process. It dispatches on the query parameter "s" (the service name), refuses a wrong sign
// (HTTP 403), and answers text/xml (utf-8) with the root element and fields the project's response class for that
// service reads: status 1 with values computed from the posted ones (the pay-in return URL, one orderlist per posted
// tid, echoed ids) and, for what the back end holds, the fields of a row of the tables its caller fills (Orders,
// Refunds, Templates with their TemplateFees). An id no table holds is answered with the status code the project's
// status enums give for it, and a missing "token" with the token error status 3. Nothing of the real back end is
// rebuilt beyond that.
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

        /// <summary>
        /// Orders by Taobao trade id (tid): field names to values, copied into the answers of tradeget and
        /// itemquerybyid. tradeget and tradesend also find an order by its "orderid" field; tradesend records the
        /// posted company_code and out_sid in it and answers its fields.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> Orders { get; private set; }

        /// <summary>Refund records by order id: field names to values, the traderflist answer.</summary>
        public Dictionary<string, Dictionary<string, string>> Refunds { get; private set; }

        /// <summary>Shipping templates by user id: field names to values, the tradetemplateget answer.</summary>
        public Dictionary<string, Dictionary<string, string>> Templates { get; private set; }

        /// <summary>The fee rows of each user's shipping template, by user id.</summary>
        public Dictionary<string, List<Dictionary<string, string>>> TemplateFees { get; private set; }

        public MireVoStandIn(string url, string signKey)
            : base(url)
        {
            SignKey = signKey;
            Received = new List<KeyValuePair<string, Dictionary<string, string>>>();
            Orders = new Dictionary<string, Dictionary<string, string>>();
            Refunds = new Dictionary<string, Dictionary<string, string>>();
            Templates = new Dictionary<string, Dictionary<string, string>>();
            TemplateFees = new Dictionary<string, List<Dictionary<string, string>>>();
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
        private string Answer(string service, Dictionary<string, string> form)
        {
            Func<string, string> p = k => form.ContainsKey(k) ? form[k] : "";
            // TradeResponseStatusCode.ORDER_NUM_NOT_EXIST, the answer for an order no table holds.
            const string unknownOrder = "5";
            string root, fields = "", status = "1";
            switch (service)
            {
                case "cn.jpay.api.payin":
                    root = "fundinfo";
                    fields = E("returl", DefaultUrl + "payin?amount=" + p("amount") + "&paytype=" + p("paytype"));
                    break;
                case "cn.jpay.api.itemupdate":
                    root = "shopinfo";
                    break;
                case "cn.fennonex.api.itemquerybyid":
                    root = "shopinfo";
                    string[] tids = p("tids").Split(',');
                    string[] outerIds = p("outer_ids").Split(',');
                    if (!tids.All(Orders.ContainsKey))
                    {
                        status = unknownOrder;
                        break;
                    }
                    fields = N("orderlists", string.Concat(tids.Select((tid, i) =>
                    {
                        string outerId = i < outerIds.Length ? outerIds[i] : "";
                        return N("orderlist", E("tid", tid) + E("iswares", outerId == "" ? "0" : "1") + E("WaresId", outerId) + Fields(Orders[tid]));
                    })));
                    break;
                case "cn.fennonex.api.tradeadd":
                    root = "orderinfo";
                    fields = E("amount", p("num"));
                    break;
                case "cn.fennonex.api.tradagree":
                    root = "tradeinfo";
                    break;
                case "cn.fennonex.api.tradeget":
                    root = "orderinfo";
                    string found = FindOrder(p("tid"), p("orderid"));
                    if (found == null)
                    {
                        status = unknownOrder;
                        break;
                    }
                    fields = E("tid", found) + Fields(Orders[found]);
                    break;
                case "cn.fennonex.api.tradefinish":
                case "cn.fennonex.api.traderefund":
                case "cn.fennonex.api.traderefuse":
                    root = "orderinfo";
                    break;
                case "cn.fennonex.api.traderflist":
                    root = "orderinfo";
                    if (!Refunds.ContainsKey(p("orderid")))
                    {
                        status = unknownOrder;
                        break;
                    }
                    fields = N("orderlists", N("orderlist", Fields(Refunds[p("orderid")])));
                    break;
                case "cn.fennonex.api.tradesend":
                    root = "orderinfo";
                    string sent = FindOrder("", p("orderid"));
                    if (sent == null)
                    {
                        status = unknownOrder;
                        break;
                    }
                    Orders[sent]["company_code"] = p("company_code");
                    Orders[sent]["out_sid"] = p("out_sid");
                    fields = Fields(Orders[sent]);
                    break;
                case "cn.fennonex.api.tradetemplateget":
                    root = "templatelist";
                    if (!Templates.ContainsKey(p("userid")))
                    {
                        // ShopResponseStatusCode.USERNAME_NOT_EXIST
                        status = "2";
                        break;
                    }
                    var fees = TemplateFees.ContainsKey(p("userid")) ? TemplateFees[p("userid")] : new List<Dictionary<string, string>>();
                    fields = Fields(Templates[p("userid")]) + N("templateinfolists", string.Concat(fees.Select(fee => N("templateinfolists", Fields(fee)))));
                    break;
                default:
                    return null;
            }
            bool token = p("token") != "";
            return N(root, E("status", token ? status : "3") + (token ? fields : ""));
        }

        /// <summary>The tid of the order held under the posted tid, else of the one whose "orderid" field is the posted orderid; null when no order is.</summary>
        private string FindOrder(string tid, string orderId)
        {
            return Orders.ContainsKey(tid) ? tid
                : Orders.Keys.FirstOrDefault(k => orderId != "" && Orders[k].ContainsKey("orderid") && Orders[k]["orderid"] == orderId);
        }

        /// <summary>The elements of a table row, in its order.</summary>
        private static string Fields(Dictionary<string, string> row)
        {
            return string.Concat(row.Select(field => E(field.Key, field.Value)));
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
