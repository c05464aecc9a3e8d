/*
 * Result of a signing agreement call, deserialized from a "tradeinfo" XML root.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// 签约协议返回结果
    /// </summary>
    [Serializable]
    [XmlRoot("tradeinfo")]
    public class TradeagreeResponse : MireVoResponse<TradeResponseStatusCode>
    {
        /// <summary>
        /// The cast does not check that the inherited Status value is a defined
        /// TradeResponseStatusCode member.
        /// </summary>
        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)Status;
        }
    }
}
