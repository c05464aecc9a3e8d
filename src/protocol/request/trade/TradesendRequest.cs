/*
 * Describes the "cn.fennonex.api.tradesend" request that ships one order, paired with
 * TradesendResponse and TradeResponseStatusCode. It carries the seller id, the token and one order
 * id. It also carries the tracking number under "out_sid" and the carrier code under
 * "company_code", and only CompanyCode sets NeedUrlEncode.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade {
	#region TradesendRequest

	/// <summary>
	/// 单笔交易发货 的摘要说明。
	///</summary>
	[MireVoRequest("cn.fennonex.api.tradesend", "单笔订单发货", "")]
	public class TradesendRequest:MireVoRequest<TradesendResponse, TradeResponseStatusCode> {
		/// <summary>
		/// Empty constructor; all five values are assigned through the properties after creation.
		/// </summary>
		public TradesendRequest()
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
		[MireVoRequestParameter("token", typeof(string) ,16, 32, "", "{0}", false, "", "", false, false, "")]
		public string Token {
			get;
			set;
		}

		
		/// <summary>
		/// 一次只能添加一个交易ID
		/// </summary>
		[MireVoRequestParameter("orderid", typeof(string), 5, 32, "", "{0}", false, "", "", false, false, "")]
		public string Orderid {
			get;
			set;
		}

		
		/// <summary>
		/// 物流单号
		/// </summary>
		[MireVoRequestParameter("out_sid", typeof(string), 1, 30, "", "{0}", false, "", "", false, false, "")]
		public string Outsid {
			get;
			set;
		}

		
		/// <summary>
		/// 物流公司（编码必须进行编码，处理物流公司编码中可能出现的特殊字符）
		/// </summary>
		[MireVoRequestParameter("company_code", typeof(string), 1, 10, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
		public string CompanyCode {
			get;
			set;
		}
	}
	#endregion
}
