using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// 订单退货请求实现
    /// </summary>
    [MireVoRequest("cn.fennonex.api.traderefund", "单笔退款退货操作", "returncargo")]
    public class TraderefundReturnCargoRequest : MireVoRequest<TraderefundResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId { get; set; }
        /// <summary>
        /// TOKEN
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 1, 32, "", "{0}", false, "", "", false, false, "")]
        public string Orderid { get; set; }
        /// <summary>
        /// 支付密码(MD5)
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(string), 6, 16, "", "{0}", false, "", "", false, false, "", IsMD5 = true)]
        public string Paypass { get; set; }
        /// <summary>
        /// 订单类型订单类型（0：上门退款（退货品退订单）  1：退货不退款）
        /// </summary>
        [MireVoRequestParameter("type", typeof(int?), 1, 1, "", "{0}", false, "", "", false, false, "")]
        public int? Type { get; set; }
        /// <summary>
        /// 快递编号--非必填
        /// </summary>
        [MireVoRequestParameter("company_code", typeof(string), 1, 10, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public string CompanyCode { get; set; }
        /// <summary>
        /// 快递单号--非必填
        /// </summary>
        [MireVoRequestParameter("out_sid", typeof(string), 1, 30, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public string OutId { get; set; }
        /// <summary>
        /// 退回地址--非必填
        /// </summary>
        [MireVoRequestParameter("addr", typeof(string), 1, 50, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public string Addr { get; set; }
    }
}
