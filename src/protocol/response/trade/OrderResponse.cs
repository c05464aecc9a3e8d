/*
 * Defines two trade responses that both use the "orderinfo" XML root. One reports a send result as
 * an integer status and a URL-decoded reason, and the other reports a finish result as an amount
 * kept in text form. Each one reads its numeric Status as a TradeResponseStatusCode.
 */
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute("orderinfo")]
    public class TradesendResponse : MireVoResponse<TradeResponseStatusCode>
    {        

        /// <summary>
        /// tb_status is parsed as an int, while the reason text is URL-decoded.
        /// </summary>
        [MireVoResponseField("tb_status", typeof(int))]
        public int Tb_status { get; set; }

        [MireVoResponseField("reason", typeof(string), NeedUrlDecode = true)]
        public string Reason { get; set; }

        /// <summary>
        /// The cast only reinterprets the numeric Status; a number with no matching member still
        /// converts without error.
        /// </summary>
        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)this.Status;
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute("orderinfo")]
    public class TradefinishResponse : MireVoResponse<TradeResponseStatusCode>
    {

        /// <summary>
        /// The amount stays a string, may be null, and is URL-decoded, so no numeric parsing
        /// happens here.
        /// </summary>
        [MireVoResponseField("amount", typeof(string), AllowNull = true, NeedUrlDecode = true)]
        public string Amount { get; set; }

        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)this.Status;
        }
    }
}
