/*
 * Describes the request that tops up a platform balance through Alipay, typed to return
 * PayInResponse with FundsResponseStatusCode status codes. Each property is bound by attribute to
 * a named wire parameter, with its type, two numeric bounds and a "{0}" format string. BankCode is
 * the only parameter marked AllowNull.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex;
using cn.fennonex.desktop.fenxiao.service.protocol;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.funds
{
    /// <summary>
    /// 支付宝储值
    /// </summary>
    [MireVoRequest("cn.jpay.api.payin", "用支付宝为平台储值", "")]
    public class PayInRequest
            : MireVoRequest<PayInResponse, FundsResponseStatusCode>
    {
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}")]
        public string UserId { get; set; }

        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}")]
        public string Token { get; set; }

        /// <summary>
        /// Declared nullable, so an unset amount stays null rather than zero.
        /// </summary>
        [MireVoRequestParameter("amount", typeof(double?), 1, 7, "", "{0}")]
        public double? Amount { get; set; }

        [MireVoRequestParameter("paytype", typeof(int), 1, 1, "", "{0}")]
        public int PayType { get; set; }

        [MireVoRequestParameter("bankcode", typeof(string), 3, 5, "", "{0}", AllowNull = true)]
        public string BankCode { get; set; }
    }
}
