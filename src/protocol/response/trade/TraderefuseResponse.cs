/*
 * Response to a refund submission, read from an orderinfo XML root, whose Status maps onto
 * TradeResponseStatusCode.
 */
namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    using System;
    using System.Xml.Serialization;

    using cn.fennonex.desktop.fenxiao.service.protocol.response;
    using cn.fennonex.desktop.fenxiao.service.protocol.status;

    /// <summary>
    /// 退款，用于提交退款请求。
    /// </summary>
    [Serializable]
    [XmlRoot("orderinfo")]
    public class TraderefuseResponse : MireVoResponse<TradeResponseStatusCode>
    {
        /// <summary>
        /// 获取了当前响应中的状态码类型
        /// </summary>
        /// <returns>接口的状态码枚举实例</returns>
        public override TradeResponseStatusCode GetStatusCode()
        {
            // The cast accepts any integer; a value that no member defines leaves
            // StatusInformation null.
            return (TradeResponseStatusCode)this.Status;
        }
    }
}
