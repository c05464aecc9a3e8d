// Stand-in for the remote web service JBGHService (SOAP 1.1 RequestDeal at http://tempuri.org/): an HttpListener on
// this machine that the example and the tests start in-process. It checks the request's sign and answers each
// request with the response class named like it, filled from the request's own values. Sign-in and the business
// back end are not rebuilt beyond that; every user is unpaid (UserLevel 0) unless its caller sets a level in Users.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security;
using System.Xml.Linq;
using FennoNex.Common.SOA;
using FennoNex.Common.Util;
using FennoNex.Material.DomainModule;

namespace StandIns
{
    public class WebServiceStandIn : HttpStandIn
    {
        public const string DefaultUrl = "http://127.0.0.1:47311/";

        private static readonly Type[] ContractTypes = XMLSerializer.ContractTypes;

        private int nextUserId = 1000;

        /// <summary>The key the sign is checked with; the same value as the client's.</summary>
        public string SignKey { get; set; }

        /// <summary>User name to the values the back end holds for that user; a logon adds an unknown user.</summary>
        public Dictionary<string, UserInfo> Users { get; private set; }

        /// <summary>Request type name and body of every request answered, in order.</summary>
        public List<KeyValuePair<string, object>> Received { get; private set; }

        public WebServiceStandIn(string url)
            : base(url)
        {
            SignKey = "YOUR_SIGN_KEY";
            Users = new Dictionary<string, UserInfo>();
            Received = new List<KeyValuePair<string, object>>();
        }

        public static WebServiceStandIn Start(string url = DefaultUrl)
        {
            var service = new WebServiceStandIn(url);
            service.Listen();
            return service;
        }

        protected override void Serve(HttpListenerContext context)
        {
            var requestXml = XDocument.Parse(ReadBody(context)).Descendants().First(e => e.Name.LocalName == "requestXML").Value;
            string envelope =
                "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                "<RequestDealResponse xmlns=\"http://tempuri.org/\"><RequestDealResult>" +
                SecurityElement.Escape(RequestDeal(requestXml)) +
                "</RequestDealResult></RequestDealResponse></s:Body></s:Envelope>";
            Reply(context, envelope);
        }

        /// <summary>Answers one serialized Request with a serialized Response.</summary>
        public string RequestDeal(string requestXml)
        {
            var response = new Response();
            var request = (Request)XMLSerializer.DeSerialize(requestXml, typeof(Request));
            if (request.RequestBody == null)
            {
                response.Header.ResultCode = ResultCode.Failure;
                response.Header.ResultMsg = "请求缺少业务内容";
            }
            else if (request.Header.Sign != Sign(request.RequestBody))
            {
                response.Header.ResultCode = ResultCode.Failure;
                response.Header.ResultMsg = "签名验证失败";
            }
            else
            {
                lock (Received)
                {
                    Received.Add(new KeyValuePair<string, object>(request.Header.RequestType, request.RequestBody));
                }
                response.Header.ResultCode = ResultCode.Success;
                response.ResponseBody = Answer(request.Header.RequestType, request.RequestBody);
            }
            return XMLSerializer.Serialize(response, typeof(Response));
        }

        /// <summary>The sign rule of the client: MD5 (GBK) of the re-serialized body, stripped, followed by the key.</summary>
        private string Sign(object body)
        {
            var copy = XMLSerializer.DeSerialize(XMLSerializer.Serialize(body), body.GetType());
            var text = XMLSerializer.Serialize(copy).Replace("\r\n", "").Replace("  ", "").Replace("   ", "");
            return MD5Util.GetMD5(text + SignKey, "gbk").ToLower();
        }

        private object Answer(string requestType, object body)
        {
            string name = body.GetType().Name;
            if (name.EndsWith("Request"))
            {
                name = name.Substring(0, name.Length - "Request".Length) + "Response";
            }
            Type responseType = ContractTypes.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
            if (responseType == null)
            {
                return null;
            }
            object response = Fill(responseType, body, 0);
            UserInfo user = null;
            lock (Users)
            {
                string userName = Value(body, "UserName") as string;
                if (requestType == "Logon")
                {
                    if (!Users.TryGetValue(userName, out user))
                    {
                        user = (UserInfo)Fill(typeof(UserInfo), body, 1);
                        user.UserID = nextUserId++;
                        Users.Add(userName, user);
                    }
                    user.Token = MD5Util.GetMD5(userName + "\n" + Value(body, "Password"), "utf-8").ToLower();
                    Set(response, "Token", user.Token);
                    Set(response, "UserId", user.UserID.ToString());
                    Set(response, "UserLevelInt", user.UserLevel);
                }
                else if (userName != null)
                {
                    Users.TryGetValue(userName, out user);
                }
            }
            if (user != null)
            {
                foreach (PropertyInfo property in responseType.GetProperties().Where(p => p.PropertyType == typeof(UserInfo)))
                {
                    property.SetValue(response, user);
                }
            }
            return response;
        }

        /// <summary>A new instance of the type whose properties take the source's values by name.</summary>
        private static object Fill(Type type, object source, int depth)
        {
            object target = Activator.CreateInstance(type);
            foreach (PropertyInfo property in type.GetProperties().Where(p => p.CanWrite))
            {
                Type propertyType = property.PropertyType;
                object value = Convert(Value(source, property.Name), propertyType);
                if (value == null && depth < 3 && propertyType.IsGenericType && typeof(IList).IsAssignableFrom(propertyType))
                {
                    var list = (IList)Activator.CreateInstance(propertyType);
                    Type itemType = propertyType.GetGenericArguments()[0];
                    list.Add(ContractTypes.Contains(itemType) ? Fill(itemType, source, depth + 1) : Convert(null, itemType));
                    value = list;
                }
                else if (value == null && depth < 3 && ContractTypes.Contains(propertyType))
                {
                    value = Fill(propertyType, source, depth + 1);
                }
                if (value != null)
                {
                    property.SetValue(target, value);
                }
            }
            return target;
        }

        private static object Value(object source, string name)
        {
            PropertyInfo property = source.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return property == null ? null : property.GetValue(source);
        }

        private static void Set(object target, string name, object value)
        {
            PropertyInfo property = target.GetType().GetProperty(name);
            if (property != null)
            {
                property.SetValue(target, value);
            }
        }

        private static object Convert(object value, Type type)
        {
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null)
            {
                return plain == typeof(string) ? "" : null;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            try
            {
                return value is IConvertible && (plain.IsPrimitive || plain == typeof(string) || plain == typeof(decimal) || plain == typeof(DateTime))
                    ? System.Convert.ChangeType(value, plain)
                    : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
