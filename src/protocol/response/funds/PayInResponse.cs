/*
 * Response to a payment call, read from XML rooted at "fundinfo". Its only field is Returl, and
 * GetStatusCode exposes the inherited Status as a FundsResponseStatusCode.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.funds {
	#region FundsMergePayInResponse

	/// <summary>
	/// 付款响应 的摘要说明。
	///</summary>	
	[Serializable]
	[XmlRoot("fundinfo")]
	public class PayInResponse : MireVoResponse<FundsResponseStatusCode> {
		public PayInResponse()
        {
        }
		
		/// <summary>
		///淘宝页面跳转同步通知页面
		/// </summary>
		[MireVoResponseField("returl", typeof(string), false, false, "", false, false, false)]
		public string Returl {get;set;
		}

		/// <summary>
		/// A plain cast of Status to the funds status enum; a number with no named member still
		/// casts without error.
		/// </summary>
		public override FundsResponseStatusCode GetStatusCode() {
			return (FundsResponseStatusCode)Status;
		}
	}
	#endregion
}
