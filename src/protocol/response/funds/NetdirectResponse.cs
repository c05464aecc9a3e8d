/*
 * XML-serializable funds response with root element fundinfo. It carries a return address read
 * from returl and exposes its numeric Status as a FundsResponseStatusCode.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
namespace cn.fennonex.desktop.fenxiao.service.protocol.response.funds
{
    [XmlRoot("fundinfo")]
    [Serializable]
    public class NetdirectResponse : MireVoResponse<FundsResponseStatusCode>
    {
        /// <summary>
        /// 返回地址
        /// </summary>
        [MireVoResponseField("returl", typeof(string), false, false, "", false, false, false)]
        public string Returl
        {
            get;
            set;
        }
        public override FundsResponseStatusCode GetStatusCode()
        {
            // An enum cast does not check range, so a Status with no matching member still
            // converts without error.
            return (FundsResponseStatusCode)Status;
        }
    }
}
