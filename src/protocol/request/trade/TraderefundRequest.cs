using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// 售后订单同意退款协议
    /// </summary>
    [MireVoRequest("cn.fennonex.api.traderefund", "单笔订单同意退款", "")]
    public class TraderefundRequest : MireVoRequest<TraderefundResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// 用户编号
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7)]
        public string UserId { get; set; }

        /// <summary>
        /// 令牌
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32)]
        public string Token { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 1, 32)]
        public string Orderid { get; set; }

        /// <summary>
        /// 支付密码
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(string), 6, 16, IsMD5 = true)]
        public string Paypass { get; set; }

        /// <summary>
        /// 退款类型0-原路返回1-账户余额
        /// </summary>
        [MireVoRequestParameter("type", typeof(int?), 1, 1)]
        public int? Type { get; set; }

        /// <summary>
        /// 收货状态1-已收到0-未收到
        /// </summary>
        [MireVoRequestParameter("recstate", typeof(int?), 1, 1)]
        public int? Recstate { get; set; }

        /// <summary>
        /// 退货状态1-已退货0-未退货
        /// </summary>
        [MireVoRequestParameter("retstate", typeof(int?), 1, 1)]
        public int? Retstate { get; set; }

        /// <summary>
        /// 退款原因：0-缺货10-未按约定时间发货20-拍错/多拍/不喜欢30-快递无improve状态40-空包裹50-物流拒签60-少货70-配件问题80-未收到货90-表面问题
        /// </summary>
        [MireVoRequestParameter("reason", typeof(int?), 1, 2)]
        public int? Reason { get; set; }

        /// <summary>
        /// 退款金额
        /// </summary>
        [MireVoRequestParameter("amount", typeof(double?), 1, 10)]
        public double? Amount { get; set; }

        /// <summary>
        /// 退款说明
        /// </summary>
        [MireVoRequestParameter("explain", typeof(string), 1, 200)]
        public string Explain { get; set; }

        /// <summary>
        /// 支付单位（目前为生产机构编号）
        /// </summary>
        [MireVoRequestParameter("company_code", typeof(string), 1, 10, AllowNull = true)]
        public string CompanyCode { get; set; }

        /// <summary>
        /// 供应商订单号
        /// </summary>
        [MireVoRequestParameter("out_sid", typeof(string), 1, 30, AllowNull = true)]
        public string OutId { get; set; }

        /// <summary>
        /// 退货地址
        /// </summary>
        [MireVoRequestParameter("addr", typeof(string), 1, 50, AllowNull = true)]
        public string Addr { get; set; }
    }
}
