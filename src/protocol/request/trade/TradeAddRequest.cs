/*
 * Describes the parameters of a request that adds one order through the API named
 * cn.fennonex.api.tradeadd, typed against TradeAddResponse and TradeResponseStatusCode through its
 * MireVoRequest base. Each property carries a MireVoRequestParameterAttribute giving a parameter
 * name, a declared type, two numbers and flags such as NeedUrlEncode, IsMD5 and AllowNull. The
 * class holds no logic of its own, so how values are checked, encoded and sent is left to the base
 * request type and the code that reads these attributes. Callers build an instance with the empty
 * constructor and set the properties they need.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.request;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade {
    /// <summary>
    /// 订单添加请求参数
    /// </summary>
    [MireVoRequest("cn.fennonex.api.tradeadd", "新增一笔订单", "")]
    public class TradeAddRequest : MireVoRequest<TradeAddResponse, TradeResponseStatusCode> {

        /// <summary>
        /// 买家用户Id。
        /// </summary>
        [MireVoRequestParameterAttribute("userid", typeof(string), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public string UserId {
            // The first attribute argument is the parameter name, which here differs from the
            // property name, as it does for ItemId (waresid) and BContact (bcontact).
            get;
            set;
        }
        /// <summary>
        /// token
        /// </summary>
        [MireVoRequestParameterAttribute("token", typeof(string), 16, 32, "", "{0}", false, "", "", false, false, "")]
        public string Token {
            get;
            set;
        }
        /// <summary>
        /// 商品ID。
        /// </summary>
        [MireVoRequestParameterAttribute("waresid", typeof(string), 14, 30, "", "{0}", false, "", "", false, false, "")]
        public string ItemId {
            get;
            set;
        }
        /// <summary>
        /// 买家联系方式。
        /// </summary>
        [MireVoRequestParameterAttribute("bcontact", typeof(string), 2, 40, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public string BContact {
            // Free text, so NeedUrlEncode is set, as on the receiver name, address, region, remark
            // and property-name fields.
            get;
            set;
        }
        /// <summary>
        /// 买家支付密码，以MD5值提交。
        /// </summary>
        [MireVoRequestParameterAttribute("paypass", typeof(string), 0, 16, "", "{0}", false, "", "", false, false, "", IsMD5 = true, AllowNull = true)]
        public string PayPass {
            // One of the fields flagged AllowNull, and the only one also flagged IsMD5.
            get;
            set;
        }
        /// <summary>
        /// 可指定运费，单位：分。
        /// </summary>
        [MireVoRequestParameterAttribute("taobaopostfee", typeof(string), 0, 10, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public string taobaopostfee {
            // The property name is lower case and matches its parameter name; the fee is held as a
            // string of cents, so 12.50 is set as "1250".
            get;
            set;
        }
        /// <summary>
        /// 0：根据发货方式自动计算。 1：无邮费。 
        /// </summary>
        [MireVoRequestParameterAttribute("postway", typeof(int?), 1, 1, "", "{0}", false, "", "", false, false, "")]
        public int ? PostWay {
            // Declared int? both on the property and in the attribute, so an unset PostWay stays
            // null rather than 0.
            get;
            set;
        }
        /// <summary>
        /// 客户指定的快递费用金额。
        /// </summary>
        [MireVoRequestParameterAttribute("post_value", typeof(double), 0, 32, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public double Post_value {
            // Unlike the other optional fields this is a non-nullable double, so an unset value
            // reads as 0 even though the attribute sets AllowNull.
            get;
            set;
        }
        /// <summary>
        /// 买多少件。
        /// </summary>
        [MireVoRequestParameterAttribute("num", typeof(int?), 1, 50, "", "{0}", false, "", "", false, false, "")]
        public int ? Num {
            // Also int?, so the count stays null until a caller sets it.
            get;
            set;
        }
        /// <summary>
        /// 商品属性组合，多个属性之间以逗号分隔。例：黑色;L;长袖
        /// </summary>
        [MireVoRequestParameterAttribute("propnames", typeof(string), 0, 10000, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public string PropNames {
            get;
            set;
        }
        /// <summary>
        /// 商品skuID编码，仅商品有规格时需要传，规格编码和propNames要成对传递。
        /// </summary>
        [MireVoRequestParameterAttribute("skuid", typeof(string), 0, 20, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public string SkuID {
            get;
            set;
        }
        /// <summary>
        /// 买家收货人姓名，UTF-8编码。
        /// </summary>
        [MireVoRequestParameterAttribute("receiver_name", typeof(string), 2, 10, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public string ReceiverName {
            get;
            set;
        }
        /// <summary>
        /// 买家详细地址，UTF-8编码。
        /// </summary>
        [MireVoRequestParameterAttribute("receiver_address", typeof(string), 2, 100, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public string ReceiverAddress {
            get;
            set;
        }
        /// <summary>
        /// 买家收货人手机号码。
        /// </summary>
        [MireVoRequestParameterAttribute("receiver_mobile", typeof(string), 11, 11, "", "{0}", false, "", "", false, false, "")]
        public string ReceiverMobile {
            // Its attribute passes 11 for both numbers and sets no NeedUrlEncode, unlike the other
            // receiver fields.
            get;
            set;
        }
        /// <summary>
        /// 买家收货人所在省（直辖市、自治区），UTF-8编码。
        /// </summary>
        [MireVoRequestParameterAttribute("receiver_state", typeof(string), 2, 10, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public string ReceiverState {
            get;
            set;
        }
        /// <summary>
        /// 买家收货人所在市，UTF-8编码。
        /// </summary>
        [MireVoRequestParameterAttribute("receiver_city", typeof(string), 2, 15, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public string ReceiverCity {
            get;
            set;
        }
        /// <summary>
        /// 买家收货人所在区或县， UTF-8编码。
        /// </summary>
        [MireVoRequestParameterAttribute("receiver_district", typeof(string), 0, 15, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true, AllowNull = true)]
        public string ReceiverDistrict {
            get;
            set;
        }
        /// <summary>
        /// 订单编号。
        /// </summary>
        [MireVoRequestParameterAttribute("tid", typeof(string), 1, 32, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public string Tid {
            // Tid sets AllowNull while its first number is 1, unlike the other AllowNull fields
            // here, whose first number is 0.
            get;
            set;
        }
        /// <summary>
        /// 提交订单者留言，UTF-8编码。
        /// </summary>
        [MireVoRequestParameterAttribute("remark", typeof(string), 0, 100, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true, AllowNull = true)]
        public string ReMark {
            get;
            set;
        }
        /// <summary>
        /// 优惠券代码。
        /// </summary>
        [MireVoRequestParameterAttribute("couponcode", typeof(string), 0, 20, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public string CouponCode {
            get;
            set;
        }
        /// <summary>
        /// 买家收货人邮编。
        /// </summary>
        [MireVoRequestParameterAttribute("zip", typeof(string), 0, 10, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public string Zip {
            get;
            set;
        }
        /// <summary>
        /// Leaves every property at its default: strings and the int? fields null, Post_value 0.
        /// </summary>
        public TradeAddRequest() {
        }
        
    }
}
