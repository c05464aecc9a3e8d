/*
 * Describes the call that checks whether orders have been placed and whether their items match.
 * The class attribute names the remote method, and each property's MireVoRequestParameter
 * attribute gives its wire name, type, two bounds and a "{0}" format.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    //
    // 摘要:
    //     查询订单是否下单和商品是否匹配
    [MireVoRequest("cn.fennonex.api.itemquerybyid", "查询订单是否下单和商品是否匹配", "")]
    public class ItemQueryByidRequest : MireVoRequest<ItemQueryByidResponse,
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
        //     订单号：[值为数字，平台生成，长度范围为1～32位；订单号之间以，号分隔，例如：765964571000001,765964571000002]
        private string tid;
        //
        // 摘要:
        //     商家订单号：[字串，长度范围为0～2000位；暂未是使用商家订单号，请留空字符串即可]
        private string outid;
        //
        // 摘要:
        //     商品ID：[数字类型，长度范围0～2000位；无需提供值，请留空字符串即可]
        private string numid;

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
        /// Sent as "tids". It may hold several order numbers separated by commas, which is why its
        /// upper bound is 2000 rather than 32.
        /// </summary>
        [MireVoRequestParameter("tids", typeof(string), 1, 2000, "", "{0}")]
        public string Tid
        {
            get { return tid; }
            set { tid = value; }
        }

        /// <summary>
        /// Both this and "num_iids" have a lower bound of 0, so they can go out as empty strings,
        /// as the field notes ask.
        /// </summary>
        [MireVoRequestParameter("outer_ids", typeof(string), 0, 2000, "", "{0}")]
        public string Out_id
        {
            get { return outid; }
            set { outid = value; }
        }

        [MireVoRequestParameter("num_iids", typeof(string), 0, 2000, "", "{0}")]
        public string Num_iid
        {
            get { return numid; }
            set { numid = value; }
        }
    }
}
