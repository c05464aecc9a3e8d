/*
 * Sends one request to the remote SOAP service and returns the response body, or throws when the
 * call fails. Invoke wraps the source object in a Request with a fixed user id and the given
 * request type, then signs it. The signature is computed over the body after an XML serialize,
 * deserialize and serialize round trip with whitespace removed, followed by the sign key. The
 * whole Request is then serialized, passed to the client's RequestDeal, and the returned XML is
 * deserialized as a Response.
 */
using FennoNex.Common.FennoNexException;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Common.Util;
using System.Text;
using System.Linq;

namespace cn.fennonex.desktop.fenxiao.service
{
    public class WSAgent
    {
        private const string SIGN_KEY = "YOUR_SIGN_KEY";
        private static string REQUEST_USERID = "YOUR_USER_ID";

        public static object Invoke<TRequestSource>(string requestType, TRequestSource source)
        {
            var wsClient = new cn.fennonex.desktop.fenxiao.service.JBGHService.ServiceSoapClient();
            var request = new Request();
            request.Header.UserID = REQUEST_USERID;
            request.Header.RequestType = requestType;
            request.RequestBody = source;
            var serializedBody = XMLSerializer.Serialize(request.RequestBody);
            // The string that gets signed comes from a fresh object of the body's runtime type.
            // GetType needs a non-null source.
            var deserializedBody = XMLSerializer.DeSerialize(serializedBody, request.RequestBody.GetType());
            var signStrForSerialization = new StringBuilder();
            // Stripping CRLF and double spaces makes the signed text independent of indentation,
            // e.g. "<a>\r\n  <b>" becomes "<a><b>".
            var serialStr2Sign = XMLSerializer.Serialize(deserializedBody).Replace("\r\n", "").Replace("  ", "").Replace("   ", "");
            signStrForSerialization.Append(serialStr2Sign);
            signStrForSerialization.Append(SIGN_KEY);
            // The hash is taken over the gbk bytes of the body text plus SIGN_KEY and lowercased
            // before it is placed in the header.
            request.Header.Sign = MD5Util.GetMD5(signStrForSerialization.ToString(), "gbk").ToLower();
            var reqXml = XMLSerializer.Serialize(request, typeof(Request));
            // If the reply does not deserialize as a Response, the cast gives null, which the
            // check below turns into an exception.
            var response = (Response)XMLSerializer.DeSerialize(wsClient.RequestDeal(reqXml), typeof(Response));
            if (response == null || response.Header.ResultCode != ResultCode.Success)
            {
                // No response, or any result code other than Success, becomes an exception carrying
                // the service's ResultMsg, so callers see remote failures only through this throw.
                throw new FennoNexOperateException(string.Format("结果代码[{0}]", response == null ? null : response.Header.ResultMsg));
            }
            return response.ResponseBody;
        }
    }
}
