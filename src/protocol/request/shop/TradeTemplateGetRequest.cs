using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// 根据UserID查看运费模板
    /// </summary>
    [MireVoRequestAttribute("cn.fennonex.api.tradetemplateget", "根据UserID查看运费模板", "")]
    public class TradeTemplateGetRequest : MireVoRequest<TradeTemplateGetResponse, ShopResponseStatusCode>
    {
        /// <summary>
        /// 用户uid
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}")]
        public string UserId { get; set; }

        /// <summary>
        /// token
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}")]
        public string Token { get; set; }
    }
}
