/*
 * Turns an XML response string into a response object of type T by building an XmlSerializer for T
 * and deserializing the string's UTF-8 bytes. Before deserializing, a shared compiled regex must
 * find a first tag followed by whitespace, or Parse throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.protocol.parser
{
    /// <summary>
    /// XML字符串解析器
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="U"></typeparam>
    public class MireVoXmlParser<T,U> where T : MireVoResponse<U>
    {
        private static Regex regex;

        static MireVoXmlParser()
        {
            // Captures the non-whitespace run after the first '<'; for "<orderinfo status=\"0\">"
            // that is "orderinfo", while a body starting "<?xml version" yields "?xml".
            regex = new Regex(@"<([^\s]*)\s", RegexOptions.Compiled);
        }

        private string GetRootElement(string body)
        {
            var m = regex.Match(body);
            if (m.Success)
            {
                return m.Groups[1].ToString();
            }

            // This exception leaves Parse, as deserialization errors do; serializer errors do not.
            throw new Exception("FTP操作返回的响应消息不规范");
        }

        /// <summary>
        /// 解释XML字符串
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        public T Parse(string body)
        {
            XmlSerializer serializer = null;
            try
            {
                // A failure to build the serializer is only written to the debug output, and Parse
                // continues.
                serializer = new XmlSerializer(typeof(T));
            }
            catch (Exception x)
            {
                Debug.WriteLine(x.StackTrace);
            }

            var rootEle = GetRootElement(body);

            object t = null;
            try
            {
                // The string is encoded as UTF-8 bytes in memory so the serializer can read it as
                // a stream.
                using (Stream s = new MemoryStream(Encoding.UTF8.GetBytes(body)))
                {
                    t = serializer.Deserialize(s);
                }
            }
            catch (Exception x)
            {
                // Deserialization errors are logged and passed on to the caller.
                Debug.WriteLine(x.StackTrace);
                throw;
            }

            return (T)t;
        }
    }
}
