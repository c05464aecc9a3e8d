using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// 单笔退款创建(修改)退款协议
    /// </summary>
    [MireVoRequest("cn.fennonex.api.traderefund", "单笔退款创建(修改)退款协议", "treaty")]
    public class TraderefundTreatyRequest : MireVoRequest<TraderefundResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// 用户ID
        /// </summary>
	    [MireVoRequestParameter("userid", typeof(string), 1, 7, "", @"{0}", false, "", "", false, false, "")]
        public string UserId { get; set; }
        /// <summary>
        /// TOKEN
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32, "", @"{0}", false, "", "", false, false, "")]
        public string Token { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 1, 32, "", @"{0}", false, "", "", false, false, "")]
        public string Orderid { get; set; }
        /// <summary>
        /// 账户密码
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(string), 6, 16, "", @"{0}", false, "", "", false, false, "", IsMD5 = true)]
        public string Paypass { get; set; }
        /// <summary>
        /// 退单类型
        /// </summary>
        [MireVoRequestParameter("type", typeof(int?), 1, 1, "", @"{0}", false, "", "", false, false, "")]
        public int? Type { get; set; }
        /// <summary>
        /// 是否通知平台（分润方）
        /// </summary>
        [MireVoRequestParameter("recstate", typeof(int?), 1, 1, "", @"{0}", false, "", "", false, false, "")]
        public int? Recstate { get; set; }
        /// <summary>
        /// 是否通知商户
        /// </summary>
        [MireVoRequestParameter("retstate", typeof(int?), 1, 1, "", @"{0}", false, "", "", false, false, "")]
        public int? Retstate { get; set; }
        /// <summary>
        /// 退单原因
        /// </summary>
        [MireVoRequestParameter("reason", typeof(int?), 1, 1, "", @"{0}", false, "", "", false, false, "")]
        public int? Reason { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        [MireVoRequestParameter("amount", typeof(double?), 1, 10, "", @"{0}", false, "", "", false, false, "")]
        public double? Amount { get; set; }
        /// <summary>
        /// 退款原因
        /// </summary>
        [MireVoRequestParameter("explain", typeof(string), 1, 200, "", @"{0}", false, "", "", false, false, "")]
        public string Explain { get; set; }

    }
}
