/*
 * Response class with XML root orderinfo. GetStatusCode casts the inherited Status value to
 * TradeResponseStatusCode, so callers get it typed as a trade status code.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    [Serializable,XmlRoot("orderinfo")]
    public class TraderefundResponse : MireVoResponse<TradeResponseStatusCode>
    {
        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)this.Status;
        }
    }
}
