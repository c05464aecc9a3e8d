/*
 * Describes the "cn.fennonex.api.tradagree" request for agreeing to a refund on one order, paired
 * with TradeagreeResponse and TradeResponseStatusCode. Each property's MireVoRequestParameter
 * gives the name it is sent under and its type, and only Paypass is flagged IsMD5.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade {
	#region TradeagreeRequest

	/// <summary>
	/// 针对淘宝退款申请,你是否同意 的摘要说明。
	///</summary>
	[MireVoRequest("cn.fennonex.api.tradagree", "单笔订单同意退款", "")]
	public class TradeagreeRequest:MireVoRequest<TradeagreeResponse, TradeResponseStatusCode> {
		/// <summary>
		/// Empty constructor; callers fill the four properties after creating the request.
		/// </summary>
		public TradeagreeRequest()
        {
        }
		
		
		/// <summary>
		/// 卖家账号
		/// </summary>
		[MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
		public string UserId {
			get;
			set;
		}

		
		/// <summary>
		/// 用户的token
		/// </summary>
		[MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}", false, "", "", false, false, "")]
		public string Token {
			get;
			set;
		}

		
		/// <summary>
		/// 退款的订单号
		/// </summary>
		[MireVoRequestParameter("orderid", typeof(string), 1, 32, "", "{0}", false, "", "", false, false, "")]
		public string Orderid {
			get;
			set;
		}
		
		/// <summary>
		/// 支付密码
		/// </summary>
		[MireVoRequestParameter("paypass", typeof(string), 3, 10, "", "{0}", false, "", "", false, false, "", IsMD5 = true)]
		public string Paypass { get; set; }
	}
	#endregion
}
