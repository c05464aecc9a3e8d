using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
            /// <summary>
        /// 单笔订单拒绝退款
        /// 
        /// @date 2015-02-09 18:09:46
        /// </summary>
        [MireVoRequestAttribute("cn.fennonex.api.traderefuse", "单笔订单拒绝退款", "publishmsg")]
    public class TraderefusePublishLeaveMessageRequest : cn.fennonex.desktop.fenxiao.service.protocol.request.MireVoRequest<cn.fennonex.desktop.fenxiao.service.protocol.response.trade.TraderefuseResponse, cn.fennonex.desktop.fenxiao.service.protocol.status.TradeResponseStatusCode>
    {
		        /// <summary>
        /// 用户ID
        /// 
        /// @date 2015-02-09 18:09:46
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId
        {
            // Sent as the "userid" parameter, alongside "token", for cn.fennonex.api.traderefuse.
            get;
            set;
        }
        /// <summary>
        /// Token
        /// 
        /// @date 2015-02-09 18:09:46
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token
        {
            get;
            set;
        }
        /// <summary>
        /// 类型
        /// 
        /// @date 2015-02-09 18:09:46
        /// </summary>
        [MireVoRequestParameter("type", typeof(int?), 1, 1, "", "{0}", false, "", "", false, false, "")]
        public int? Type
        {
            // Nullable, so leaving Type unset is distinct from sending 0.
            get;
            set;
        }
        /// <summary>
        /// 订单ID
        /// 
        /// @date 2015-02-09 18:09:46
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 1, 32, "", "{0}", false, "", "", false, false, "")]
        public string Orderid
        {
            get;
            set;
        }
        /// <summary>
        /// 拒绝退款信息
        /// 
        /// @date 2015-02-09 18:09:46
        /// </summary>
        [MireVoRequestParameter("explain", typeof(string), 1, 200, "", "{0}", false, "", "", false, false, "")]
        public string Explain
        {
            // The written reason for refusing the refund. It is the only free text in the request;
            // the other fields name the user and the order.
            get;
            set;
        }
    } // TraderefusePublishLeaveMessageRequest
} // namespace : cn.fennonex.desktop.fenxiao.service.protocol.request.trade
