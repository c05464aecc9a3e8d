// Stand-in for the outside library FennoNex.Common (the SOA envelope, its key names, the XML and MD5 utilities and
// the operation exception): only the types and members the service layer calls, written from its callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace FennoNex.Common.SOA
{
    public class Request
    {
        public Request()
        {
            Header = new RequestHeader();
        }

        public RequestHeader Header { get; set; }
        public object RequestBody { get; set; }
    }

    public class RequestHeader
    {
        public string UserID { get; set; }
        public string RequestType { get; set; }
        public string Sign { get; set; }
    }

    public class Response
    {
        public Response()
        {
            Header = new ResponseHeader();
        }

        public ResponseHeader Header { get; set; }
        public object ResponseBody { get; set; }
    }

    public class ResponseHeader
    {
        public ResultCode ResultCode { get; set; }
        public string ResultMsg { get; set; }
    }

    public enum ResultCode
    {
        Success,
        Failure
    }
}

namespace FennoNex.Common.SOA.Client
{
    public static class SOARequestParameterName
    {
        public const string Default = "Default";
    }

    public static class BusinessModuleResultName
    {
        public const string ResultEntity = "ResultEntity";
        public const string ErrorMessage = "ErrorMessage";
        public const string SOAStatus = "SOAStatus";
    }
}

namespace FennoNex.Common.FennoNexException
{
    public class FennoNexOperateException : Exception
    {
        public FennoNexOperateException(string message)
            : base(message)
        {
        }
    }
}

namespace FennoNex.Common.Util
{
    /// <summary>
    /// XML text of an object through System.Xml.Serialization. Every public contract type is known to each
    /// serializer, so a body held as object (Request.RequestBody, Response.ResponseBody) round-trips.
    /// </summary>
    public static class XMLSerializer
    {
        /// <summary>The public contract types (FennoNex.Material.*), also what the service stand-in answers with.</summary>
        internal static readonly Type[] ContractTypes = typeof(XMLSerializer).Assembly.GetTypes()
            .Where(t => t.IsPublic && t.IsClass && !t.IsAbstract && t.Namespace != null
                && t.Namespace.StartsWith("FennoNex.Material.") && t.GetConstructor(Type.EmptyTypes) != null)
            .ToArray();

        private static readonly Dictionary<Type, XmlSerializer> Serializers = new Dictionary<Type, XmlSerializer>();

        private static XmlSerializer For(Type type)
        {
            lock (Serializers)
            {
                XmlSerializer serializer;
                if (!Serializers.TryGetValue(type, out serializer))
                {
                    serializer = new XmlSerializer(type, ContractTypes.Where(t => t != type).ToArray());
                    Serializers.Add(type, serializer);
                }
                return serializer;
            }
        }

        public static string Serialize(object obj)
        {
            return Serialize(obj, obj.GetType());
        }

        public static string Serialize(object obj, Type type)
        {
            using (var writer = new StringWriter())
            {
                For(type).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        public static object DeSerialize(string xml, Type type)
        {
            using (var reader = new StringReader(xml))
            {
                return For(type).Deserialize(reader);
            }
        }
    }

    public static class MD5Util
    {
        /// <summary>Upper-case hex MD5 of the text's bytes in the given charset.</summary>
        public static string GetMD5(string text, string charset)
        {
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.GetEncoding(charset).GetBytes(text));
                return string.Concat(hash.Select(b => b.ToString("X2")));
            }
        }
    }
}
