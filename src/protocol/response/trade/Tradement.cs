/*
 * Holds two trade responses, both read from XML rooted at "orderinfo" and both mapping Status to
 * TradeResponseStatusCode. TradesearchResponse carries a list of TradeItem entries and a total
 * count. After loading, its InitSpecialFields asks each item to initialise its own fields.
 * TradeAddResponse carries only the bought amount, as a string.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade {
	#region TradesearchResponse

	/// <summary>
	/// TradesearchResponse 的摘要说明。
	/// </summary>
	[Serializable]
	[XmlRoot("orderinfo")]
	public class TradesearchResponse : MireVoResponse<TradeResponseStatusCode> {
		public TradesearchResponse()
        {
        }
		
		/// <summary>
		/// Backing field for TradeList; it stays null until something assigns the list.
		/// </summary>
		private ObservableCollection<TradeItem> _TradeList;
		
		/// <summary>
		/// 多个oid的商品的交易详情查询
		/// </summary>
		[MireVoResponseListField("orderlists", false, false)]
		[XmlArrayItem("orderlist", typeof(TradeItem))]
		public ObservableCollection<TradeItem> TradeList {
			get {
				return this._TradeList;
			}
			set {
				this._TradeList = value;
			}
		}
		
		/// <summary>
		/// 总记录数
		/// </summary>
		[MireVoResponseField("total_results", typeof(string), false, false, "", false, false, false, SkipOutput = true, AllowNull = true)]
		public string TotalResultsString {
			get;
			set;
		}
		
		/// <summary>
		/// 总记录数
		/// </summary>
		[XmlIgnore]
		[MireVoResponseField("total_results", typeof(int), false, false, "", false, false, false)]
		public int TotalResults {
			// The count is kept as text in TotalResultsString, the only one of the two the XML
			// serializer sees because this property is XmlIgnore. "42" reads as 42, while null,
			// empty or "abc" read as 0.
			get {
                int result;
				return int.TryParse( TotalResultsString, out result)  ? result : 0;
			}
			// Writing the number stores its string form, so 7 becomes "7" and both properties stay
			// in step.
			set {
				TotalResultsString = value.ToString();
			}
		}

		public override TradeResponseStatusCode GetStatusCode() {
			return (TradeResponseStatusCode)Status;
		}

		/// <summary>
		/// A null TradeList makes this foreach throw a NullReferenceException.
		/// </summary>
		public override void InitSpecialFields() {
			foreach (TradeItem item in TradeList) {
				item.InitFields();
			}
		}
	}
	#endregion

	#region TradeAddResponse

	/// <summary>
	/// TradeAddResponse 的摘要说明。
	/// </summary>
	[Serializable]
	[XmlRoot("orderinfo")]
    public class TradeAddResponse : MireVoResponse<TradeResponseStatusCode> {
		public TradeAddResponse()
        {
        }

		/// <summary>
		/// 购买的宝贝数量
		/// </summary>
		[MireVoResponseField("amount", typeof(string), false, false, "", false, false, false, AllowNull = true, NeedUrlDecode = true)]
		public string Amount {
			get;set;
		}

		public override TradeResponseStatusCode GetStatusCode() {
			return (TradeResponseStatusCode)Status;
		}
	}
	#endregion
}
