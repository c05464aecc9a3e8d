using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Web.Security;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// 根据自有平台单边账info协议(约定)
    /// 单笔订单拒绝退款   
    /// </summary>
    [MireVoRequestAttribute("cn.fennonex.api.traderefuse", "单笔订单拒绝退款", "treaty")]
    public class TraderefuseTreatyRequest : MireVoRequest<TraderefuseResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// 管理员帐号
        /// </summary>
        private string _UserId;
        /// <summary>
        /// 安全校验码
        /// </summary>
        private string _Token;
        /// <summary>
        /// 1：其他退款 (自由平台只有 其他退款)
        /// </summary>
        private int? _Type;
        /// <summary>
        /// 退款订单跟踪号(约定)
        /// </summary>
        private string _Orderid;
        /// <summary>
        /// 密码
        /// </summary>
        private string _Paypass;

        /// <summary>
        /// 管理员帐号
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId
        {
            get { return _UserId; }
            set { this._UserId = value; }
        }
        /// <summary>
        /// 安全校验码
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token
        {
            get { return _Token; }
            set { this._Token = value; }
        }
        /// <summary>
        /// 1：其他退款 (自由平台只有 其他退款)
        /// </summary>
        [MireVoRequestParameter("type", typeof(int?), 1, 1, "", "{0}", false, "", "", false, false, "")]
        public int? Type
        {
            get { return _Type; }
            set { this._Type = value; }
        }
        /// <summary>
        /// 退款订单跟踪号(约定)
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 1, 32, "", "{0}", false, "", "", false, false, "")]
        public string Orderid
        {
            get { return _Orderid; }
            set { this._Orderid = value; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(string), 6, 16, "", "{0}", false, "", "", false, false, "", IsMD5 = true)]
        public string Paypass
        {
            get { return _Paypass; }
            set { this._Paypass = value; }
        }
    }

    /// <summary>
    /// api全局定单拒绝退款请求
    /// 单笔订单拒绝退款  APITOKEN的生成规则一律是 POST数据加密后的 16 个字符串即可 退款(注:原路返回支付渠道并且不可修改,请先与渠道确定好退款通道)
    /// </summary>
    [MireVoRequestAttribute("cn.fennonex.api.traderefuse", "单笔订单拒绝退款", "")]
    public class TraderefuseRequest : MireVoRequest<TraderefuseResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// 管理员帐号
        /// </summary>
        private string _UserId;
        /// <summary>
        /// 安全校验码
        /// </summary>
        private string _Token;
        /// <summary>
        /// 1：其他退款 (自由平台只有 其他退款)
        /// </summary>
        private int? _Type;
        /// <summary>
        /// 退款订单跟踪号(自由平台)
        /// </summary>
        private string _Orderid;
        /// <summary>
        /// 密码
        /// </summary>
        private string _Paypass;
        /// <summary>
        /// 退款原因 充值卡账户交易类订单只允许线上退款
        /// </summary>
        private string _Explain;

        /// <summary>
        /// 管理员帐号
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId
        {
            get { return _UserId; }
            set { this._UserId = value; }
        }
        /// <summary>
        /// 安全校验码
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token
        {
            get { return _Token; }
            set { this._Token = value; }
        }
        /// <summary>
        /// 1：其他退款 (自由平台只有 其他退款)
        /// </summary>
        [MireVoRequestParameter("type", typeof(int?), 1, 1, "", "{0}", false, "", "", false, false, "")]
        public int? Type
        {
            get { return _Type; }
            set { this._Type = value; }
        }
        /// <summary>
        /// 退款订单跟踪号(自由平台)
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 1, 32, "", "{0}", false, "", "", false, false, "")]
        public string Orderid
        {
            get { return _Orderid; }
            set { this._Orderid = value; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(string), 6, 16, "", "{0}", false, "", "", false, false, "", IsMD5 = true)]
        public string Paypass
        {
            get { return _Paypass; }
            set { this._Paypass = value; }
        }
        /// <summary>
        /// 退款原因 充值卡账户交易类订单只允许线上退款
        /// </summary>
        [MireVoRequestParameter("explain", typeof(string), 1, 200, "", "{0}", false, "", "", false, false, "")]
        public string Explain
        {
            get { return _Explain; }
            set { this._Explain = value; }
        }
    }
}
