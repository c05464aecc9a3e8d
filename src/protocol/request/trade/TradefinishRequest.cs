/*
 * Describes the single-order receipt-confirmation call, cn.fennonex.api.tradefinish, as a request
 * typed to TradefinishResponse and TradeResponseStatusCode. Each of its four string properties
 * carries a MireVoRequestParameter attribute giving its wire name and further settings for the
 * request framework.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    [MireVoRequest("cn.fennonex.api.tradefinish", "单笔订单确认收货", "")]
    public class TradefinishRequest : MireVoRequest<TradefinishResponse, TradeResponseStatusCode>
    {
        private String userid;
         /// <summary>
         /// The wire names in the attributes are lowercase and can differ in case from the property
         /// names, e.g. userid for UserId.
         /// </summary>
         [MireVoRequestParameter("userid", typeof(String), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public String UserId
        {
            get { return userid; }
            set { userid = value; }
        }
        private String token;
         [MireVoRequestParameter("token", typeof(String), 16, 32, "", "{0}", false, "", "", false, false, "")]
        public String Token
        {
            get { return token; }
            set { token = value; }
        }
        private String orderid;
         [MireVoRequestParameter("orderid", typeof(String), 1, 32, "", "{0}", false, "", "", false, false, "")]
        public String Orderid
        {
            get { return orderid; }
            set { orderid = value; }
        }
        private String paypass;
         /// <summary>
         /// Paypass is the only parameter with IsMD5 set; the other three leave it at its default.
         /// </summary>
         [MireVoRequestParameter("paypass", typeof(String), 6, 16, "", "{0}", false, "", "", false, false, "",IsMD5 = true)]
        public String Paypass
        {
            get { return paypass; }
            set { paypass = value; }
        }
    }
}
