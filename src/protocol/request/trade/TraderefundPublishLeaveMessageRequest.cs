/*
 * Describes the request that posts a message on a single refund, carrying user ID, token, order
 * ID, a freight flag and the message text. Its class attribute passes "publishmsg" as the third
 * argument, where the other requests shown pass an empty string.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    //
    // 摘要:
    //     退款发表留言
    [MireVoRequest("cn.fennonex.api.traderefund", "单笔退款发表留言", "publishmsg")]
    public class TraderefundPublishLeaveMessageRequest : MireVoRequest<TraderefundResponse,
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
        //
        // 摘要:
        //     退款时退款金额是否包含邮费标识：[0.包含运费。1.不包含运费。]
        private System.Nullable<int> type;
        //
        // 摘要:
        //     退款说明：[长度范围为1～200位]
        private string explain;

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

        [MireVoRequestParameter("orderid", typeof(string), 1, 32, "", "{0}")]
        public string Orderid
        {
            get { return orderid; }
            set { orderid = value; }
        }

        /// <summary>
        /// Nullable so the flag can stay unset. When set, 0 means the refund amount includes
        /// freight and 1 means it does not; both bounds are 1, a single digit.
        /// </summary>
        [MireVoRequestParameter("type", typeof(System.Nullable<int>), 1, 1, "", "{0}")]
        public System.Nullable<int> Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// The explanation text is bounded at 1 and 200, matching its documented length range.
        /// </summary>
        [MireVoRequestParameter("explain", typeof(string), 1, 200, "", "{0}")]
        public string Explain
        {
            get { return explain; }
            set { explain = value; }
        }
    }
}
