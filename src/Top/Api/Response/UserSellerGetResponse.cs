using System.Xml.Serialization;
using Top.Api.Domain;

namespace Top.Api.Response {
	/// <summary>
	/// TOP API: taobao.user.seller.get response.
	/// 
	/// 获取当前用户作为卖家时的相关数据
	/// </summary>
	public class UserSellerGetResponse : TopResponse {
		/// <summary>
		/// 当前用户卖家信息
		/// </summary>
		[XmlElement("user")]
		public User User { get; set; }
	}
}
