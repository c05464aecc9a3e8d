using Top.Api;
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// Binds to the cn.fennonex.api.tradeget method and answers with TradegetResponse using
    /// TradeResponseStatusCode. Length rules: userid 1 to 7 characters, token 16 to 32, orderid and
    /// tid up to 32 each; only orderid and tid may be null.
    /// </summary>
    [MireVoRequestAttribute("cn.fennonex.api.tradeget", "查看单笔订单详情", "")]
    public class TradegetRequest : MireVoRequest<TradegetResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// JPAY平台会员编号
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}")]
        public string UserId { get; set; }
	
        /// <summary>
        /// 登陆获得的用户标记
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}")]
        public string Token { get; set; }

	    /// <summary>
		/// 查看订单详情接口,使用查看订单明细接口时,OrderId与Tid只能同时存在一个
	    /// </summary>
	    [MireVoRequestParameter("orderid", typeof(string), 1, 32, "", "{0}", true)]
	    public string Orderid { get; set; }
	    

	    /// <summary>
		/// 查看订单详情接口,使用查看订单明细接口时,OrderId与Tid只能同时存在一个
	    /// </summary>
	    [MireVoRequestParameter("tid", typeof(string), 1, 32, "", "{0}", true)]
	    public string Tid { get; set; }
	}
}
