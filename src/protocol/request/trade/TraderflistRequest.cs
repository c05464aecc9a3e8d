/*
 * Describes the request for the refund information list of one order, keyed by the user ID, login
 * token and platform order number. The response type is TraderflistResponse, and status codes are
 * read as TradeResponseStatusCode.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    //
    // 摘要:
    //     退款信息列表
    [MireVoRequest("cn.fennonex.api.traderflist", "查看退款信息列表", "")]
    public class TraderflistRequest : MireVoRequest<TraderflistResponse,
        TradeResponseStatusCode>
    {
        //
        // 摘要:
        //     用户平台ID：长度范围为1～7位数字
        private string userid;
        //
        // 摘要:
        //     用户登录后由我平台提供的随机码：长度须等于16位
        private string token;
        //
        // 摘要:
        //     我平台订单编号：[值为数字，长度范围为1～32位]
        private string orderid;

        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}")]
        public string UserId
        {
            get { return userid; }
            set { userid = value; }
        }

        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}")]
        public string Token
        {
            get { return token; }
            set { token = value; }
        }

        /// <summary>
        /// Order number sent as "orderid". Its bounds of 1 and 32 match the documented length range
        /// of the digit string.
        /// </summary>
        [MireVoRequestParameter("orderid", typeof(string), 1, 32, "", "{0}")]
        public string Orderid
        {
            get { return orderid; }
            set { orderid = value; }
        }
    }
}
