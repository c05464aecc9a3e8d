using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.trade
{
    /// <summary>
    /// 退款信息块
    /// </summary>
    [Serializable, XmlRoot("orderlist")]
    public class TraderfItem : IMireVoResponseListFieldItem
    {

        #region property
        /// <summary>
        /// 记录类型 0、子订单记录；1、交易流程记录
        /// </summary>
        [MireVoResponseField("type", typeof(int))]
        public int Type
        {
            get;
            set;
        }

        /// <summary>
        /// 卖家
        /// </summary>
        [MireVoResponseField("seller", typeof(string))]
        public string Seller
        {
            get;
            set;
        }
        /// <summary>
        /// 退款发起方：0-买家； 1-卖家
        /// </summary>
        [MireVoResponseField("ordertype", typeof(string), SkipOutput = true)]
        public string OrdertypeString
        {
            get;
            set;
        }
        /// <summary>
        /// 退款发起方：0-买家； 1-卖家
        /// </summary>
        [MireVoResponseField("ordertype", typeof(int))]
        [XmlIgnore]
        public int Ordertype
        {
            // The int view parses OrdertypeString on every read, so a missing or non-numeric value
            // reads as 0 and cannot be told apart from 0 (buyer). Setting it writes the decimal
            // text back, so the string stays the only stored value. XmlIgnore here means XML
            // serialization carries just the string.
            get
            {
                int r;
                return int.TryParse(OrdertypeString, out r) ? r : 0;
            }
            set
            {
                OrdertypeString = value.ToString();
            }
        }
        /// <summary>
        /// 退款原因
        /// </summary>                                            
        [MireVoResponseField("reason", typeof(string),NeedUrlDecode=true)]
        public string Reason
        {
            get;
            set;
        }
        /// <summary>
        /// 金额
        /// </summary>  
        [MireVoResponseField("amount", typeof(string), SkipOutput = true)]
        public string AmountString
        {
            get;
            set;
        }
        /// <summary>
        /// 金额
        /// </summary>   
        [XmlIgnore]
        [MireVoResponseField("amount", typeof(int))]
        public double Amount
        {
            // Parsing uses the current culture, so "12.5" gives 12.5 only where '.' is the decimal
            // separator; elsewhere the result may differ or fall back to 0. The setter writes with
            // ToString() in that same culture.
            get
            {
                double r;
                return double.TryParse(AmountString, out r) ? r : 0;
            }
            set
            {
                AmountString = value.ToString();
            }
        }

        /// <summary>
        /// 显示内容
        /// </summary>                                            
        [MireVoResponseField("explain", typeof(string),NeedUrlDecode=true)]
        public string Explain
        {
            get;
            set;
        }
        /// <summary>
        /// 退款状态
        /// 退款状态 1-未发起退款; 2-退款发起中; 3-退款处理中 ;4-等待商家退款; 5-商家拒绝退款 6-商家拒绝退款请求超时，超时6天;7-退款成功 即退款交易总金额超过卖家支付宝余额，退款失败。 8-退款成功 即退款交易总金额未超过卖家支付宝余额，联系卖家处理，交易结束。 等待退款。9-申请退款成功 退款处理中，系统处理中10-申请退款成功 等待卖家确认 手机端退款处理中11-卖家拒绝退款后，重新申请退款。（等同于状态2）12-拒绝退款_待申请13-拒绝退款_待确认14-协议退款
        /// </summary>  
        [MireVoResponseField("rf_status", typeof(string), SkipOutput = true)]
        public string Rf_statusString
        {
            get;
            set;
        }

        /// <summary>
        /// 退款状态
        /// 退款状态 1-未发起退款; 2-退款发起中; 3-退款处理中 ;4-等待商家退款; 5-商家拒绝退款 6-商家拒绝退款请求超时，超时6天;7-退款成功 即退款交易总金额超过卖家支付宝余额，退款失败。 8-退款成功 即退款交易总金额未超过卖家支付宝余额，联系卖家处理，交易结束。 等待退款。9-申请退款成功 退款处理中，系统处理中10-申请退款成功 等待卖家确认 手机端退款处理中11-卖家拒绝退款后，重新申请退款。（等同于状态2）12-拒绝退款_待申请13-拒绝退款_待确认14-协议退款
        /// </summary> 
        [XmlIgnore]
        [MireVoResponseField("rf_status", typeof(int))]
        public int Rf_status
        {
            // An unparseable status reads as 0, which is outside the listed codes 1 to 14.
            get
            {
                int r;
                return int.TryParse(Rf_statusString, out r) ? r : 0;
            }
            set
            {
                Rf_statusString = value.ToString();
            }
        }
        /// <summary>
        /// 会员帐号
        /// </summary>                                            
        [MireVoResponseField("username", typeof(string), NeedUrlDecode = true)]
        public string Username
        {
            get;
            set;
        }
        /// <summary>
        /// 物流公司编号
        /// </summary>                                            
        [MireVoResponseField("company_code", typeof(string))]
        public string Company_code
        {
            get;
            set;
        }
        /// <summary>
        /// 物流单号
        /// </summary>                                            
        [MireVoResponseField("out_sid", typeof(string))]
        public string Out_sid
        {
            get;
            set;
        }
        /// <summary>
        /// 运费地点
        /// </summary>                                            
        [MireVoResponseField("addr", typeof(string))]
        public string Addr
        {
            get;
            set;
        }

        /// <summary>
        /// 添加时间
        /// </summary>                                            
        [MireVoResponseField("addtime", typeof(string), SkipOutput = true)]
        public string AddTimeString
        {
            get;
            set;
        }

        /// <summary>
        /// 添加时间
        /// </summary>                                            
        [MireVoResponseField("addtime", typeof(DateTime))]
        [XmlIgnore]
        public DateTime AddTime
        {
            // Empty or unparseable text reads as DateTime.MinValue. The setter always writes the
            // fixed "yyyy-MM-dd HH:mm:ss" pattern, while reading goes through the current
            // culture's parser.
            get
            {
                DateTime r;
                return DateTime.TryParse(AddTimeString, out r) ? r : DateTime.MinValue;
            }
            set
            {
                AddTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 描述
        /// </summary>                                            
        [MireVoResponseField("Description", typeof(string))]
        public string Description
        {
            // Computed and read-only. For example, Explain "退款" and Amount 12.5 give "退款金额:¥12.5".
            // A null Explain adds nothing, and an unparseable amount shows as 0.
            get
            {
                return this.Explain + "金额:¥" + this.Amount;
            }
        }
        #endregion

        /// <summary>
        /// Builds an item from a field dictionary. The (int) and (DateTime) casts unbox, so each
        /// one throws InvalidCastException unless the stored object is exactly that type; a missing
        /// addtime gives DateTime.MinValue. amount goes through Convert, so a boxed int reads too.
        /// `as string` gives null for a non-string value instead of throwing. Typed values pass
        /// through the setters above and are stored as text.
        /// </summary>
        public static TraderfItem ConvertQueryResponse(IDictionary<string, object> responseFields)
        {
            return new TraderfItem
                       {
                           Type = (int)responseFields.GetValueOrDefault("type", 0),
                           Seller = responseFields.GetValueOrDefault("seller", string.Empty) as string,
                           Ordertype = (int)responseFields.GetValueOrDefault("ordertype", 0),
                            Reason = responseFields.GetValueOrDefault("reason",string.Empty) as string,
                           Amount = Convert.ToDouble(responseFields.GetValueOrDefault("amount", 0)),
                           Explain = responseFields.GetValueOrDefault("explain", string.Empty) as string,
                           Rf_status = (int)responseFields.GetValueOrDefault("rf_status", 0),
                           Username = responseFields.GetValueOrDefault("username", string.Empty) as string,
                           Company_code = responseFields.GetValueOrDefault("company_code", string.Empty) as string,
                           Out_sid = responseFields.GetValueOrDefault("out_sid", string.Empty) as string,
                           Addr = responseFields.GetValueOrDefault("addr", string.Empty) as string,
                           AddTime = (DateTime)responseFields.GetValueOrDefault("addtime", DateTime.MinValue)
                       };
        }
    }
}
