using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// Details of one order as returned by cn.fennonex.trade.get, read from an "orderinfo" root. The
    /// times and the shipping way arrive as raw strings. Typed properties wrap each of them under
    /// the same field name, and the string twins carry SkipOutput.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("orderinfo")]
    /// <summary>
    /// cn.fennonex.trade.get -- 交易详情
    /// 
    /// @date 2014-11-24 09:49:15
    /// </summary>
    public class TradegetResponse : MireVoResponse<cn.fennonex.desktop.fenxiao.service.protocol.status.TradeResponseStatusCode>
    {
        /// <summary>
        /// 是否选中状态
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [XmlIgnore]
        public bool IsSelected { get; set; }
        /// <summary>
        /// 订单ID
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("orderid", typeof(string), false, false, "")]
        public string Orderid { get; set; }

        /// <summary>
        /// 卖家淘宝帐号， 在淘宝手机交易平台里一定需要的参数，用来获取订单卖家是谁
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("seller", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string Seller { get; set; }

        /// <summary>
        /// 卖家联系方式&Im联系方式拼接后的字符串
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("scontact", typeof(string), false, false, "", NeedUrlDecode = true, AllowNull = true)]
        public string Scontact { get; set; }

        /// <summary>
        /// 卖家淘宝真实姓名
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("sellertruename", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string SellerTrueName { get; set; }

        /// <summary>
        /// 卖家手机号
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("sellermobile", typeof(string), false, false, "")]
        public string SellerTelPhone { get; set; }

        /// <summary>
        /// 商品名称
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("title", typeof(string), false, false, "", NeedUrlDecode = true, AllowNull = true)]
        public string Title { get; set; }

        /// <summary>
        /// 商品图片
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("image", typeof(string), false, false, "", NeedUrlDecode = true, AllowNull = true)]
        public string Image { get; set; }

        /// <summary>
        /// 淘宝宝贝ID
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("waresid", typeof(string), false, false, "")]
        public string Waresid { get; set; }

        /// <summary>
        /// 单价
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("inprice", typeof(double), false, false, "")]
        public double Inprice { get; set; }

        /// <summary>
        /// 数量
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("num", typeof(int), false, false, "")]
        public int Num { get; set; }

        /// <summary>
        /// 快递方式
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("postway", typeof(string), false, false, "", SkipOutput = true)]
        public string PostWayString { get; set; }

        /// <summary>
        /// Numeric view over PostWayString under the same "postway" field. It holds no value of its
        /// own: reading parses the string and writing replaces it, so the two never drift apart.
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("postway", typeof(int), false, false, "")]
        public int PostWay
        {
            // Null, empty or non-numeric text reads as 0, so 0 cannot be told apart from a missing
            // value. Example: "2" gives 2, "abc" gives 0.
            get { int temp; return int.TryParse(PostWayString, out temp) ? (temp) : default(int); }
            set { PostWayString = value.ToString(); }
        }

        /// <summary>
        /// 运费
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("postfee", typeof(double), false, false, "")]
        public double Postfee { get; set; }

        /// <summary>
        /// 买家淘宝帐号
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("buyer", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string Buyer { get; set; }

        /// <summary>
        /// 买家联系方式拼接后的字符串
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("bcontact", typeof(string), false, false, "", NeedUrlDecode = true, AllowNull = true)]
        public string Bcontact { get; set; }

        /// <summary>
        /// 买家淘宝真实姓名
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("buyertruename", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string BuyerTrueName { get; set; }

        /// <summary>
        /// 买家手机号
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("buyermobile", typeof(string), false, false, "")]
        public string BuyerTelPhone { get; set; }

        /// <summary>
        /// Raw text of the add time as received. AddTime parses it on every read and rewrites it on
        /// every set.
        /// </summary>
        [MireVoResponseField("addtime", typeof(string), false, false, "", SkipOutput = true)]
        public string AddTimeString { get; set; }

        [MireVoResponseField("addtime", typeof(System.DateTime), false, false, "")]
        [XmlIgnoreAttribute()]
        public System.DateTime AddTime
        {
            // Missing or unparseable text reads as DateTime.MinValue, which callers must treat as
            // no time. DateTime.TryParse follows the current culture, so the same text may parse
            // differently on another machine.
            get { DateTime temp; return DateTime.TryParse(AddTimeString, out temp) ? (temp) : DateTime.MinValue; }
            // Writing formats with Constant.DateTimeFormat, so setting a parsed value back can
            // change the layout of the stored text.
            set { AddTimeString = value.ToString(Constant.DateTimeFormat); }
        }

        [MireVoResponseField("dgtime", typeof(string), false, false, "", SkipOutput = true)]
        public string DgTimeString { get; set; }

        /// <summary>
        /// 代购时间
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("dgtime", typeof(System.DateTime), false, false, "")]
        [XmlIgnoreAttribute()]
        public System.DateTime DgTime
        {
            // Same rules as AddTime: missing or unparseable text gives DateTime.MinValue, and
            // writing reformats the string.
            get { DateTime temp; return DateTime.TryParse(DgTimeString, out temp) ? (temp) : DateTime.MinValue; }
            set { DgTimeString = value.ToString(Constant.DateTimeFormat); }
        }

        [MireVoResponseField("tradtime", typeof(string), false, false, "", SkipOutput = true)]
        public string TradeTimeString { get; set; }

        /// <summary>
        /// 成交时间
        /// 
        /// @date 2014-11-24 09:49:15
        /// </summary>
        [MireVoResponseField("tradtime", typeof(System.DateTime), false, false, "")]
        [XmlIgnoreAttribute()]
        public System.DateTime TradeTime
        {
            // Same rules as AddTime: missing or unparseable text gives DateTime.MinValue, and
            // writing reformats the string.
            get { DateTime temp; return DateTime.TryParse(TradeTimeString, out temp) ? (temp) : DateTime.MinValue; }
            set { TradeTimeString = value.ToString(Constant.DateTimeFormat); }
        }

        /// <summary>
        /// 快递公司代码
        /// 
        /// @date 2014-12-01 17:16:53
        /// </summary>
        [MireVoResponseField("company_code", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string Company_code { get; set; }

        /// <summary>
        /// 运输单号
        /// 
        /// @date 2014-12-01 17:16:53
        /// </summary>
        [MireVoResponseField("out_sid", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string Out_sid { get; set; }

        /// <summary>
        /// 收货地址
        /// 
        /// @date 2014-12-01 17:16:53
        /// </summary>
        [MireVoResponseField("consigneeaddress", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string ConsigneeAddr { get; set; }

        /// <summary>
        /// tid
        /// 
        /// @date 2014-12-01 17:16:53
        /// </summary>
        [MireVoResponseField("tid", typeof(string), false, false, "")]
        public string Tid { get; set; }

        /// <summary>
        /// 订单状态 1-待付款 2-待发货 3-已发货 4-已收货 5-未付款关闭  6-交易关闭
        /// 
        /// @date 2014-12-01 17:16:53
        /// </summary>
        [MireVoResponseField("order_status", typeof(int), false, false, "")]
        public int Order_status { get; set; }

        /// <summary>
        /// 维权状态 1-表示有维权
        /// 
        /// @date 2014-12-01 17:16:53
        /// </summary>
        [MireVoResponseField("rfstatus", typeof(int), false, false, "")]
        public int Rfstatus { get; set; }

        /// <summary>
        /// 状态描述
        /// 
        /// @date 2014-12-01 17:16:53
        /// </summary>
        [XmlIgnoreAttribute()]
        public string StatusDesc
        {
            // Built from Order_status on every read. Only 1 to 4 have their own text. Every other
            // value reads as 交易失败, including 0 when the field is missing and the listed 5 and 6.
            // Rfstatus 1 appends 售后中, so Order_status 3 with Rfstatus 1 gives 已发货售后中.
            get
            {
                string result = string.Empty;
                switch (Order_status)
                {
                    case 1:
                        result = @"待付款";
                        break;
                    case 2:
                        result = @"待发货";
                        break;
                    case 3:
                        result = @"已发货";
                        break;
                    case 4:
                        result = @"已收货";
                        break;
                    default:
                        result = @"交易失败";
                        break;
                }
                var refundText = Rfstatus == 1 ? @"售后中" : "";
                return string.Format(@"{0}{1}", result, refundText);
            }
        }

        /// <summary>
        /// 阿里旺旺
        /// 
        /// @date 2014-12-01 17:16:53
        /// </summary>
        [XmlIgnoreAttribute()]
        public string SellerWangWang
        {
            get
            {
                // The contact string is joined with '|': part 0 is WangWang and part 1 is QQ.
                // Example: "abc|12345" gives "abc" here and "12345" for SellerQQ.
                if (!String.IsNullOrEmpty(Scontact))
                {
                    return Scontact.Split('|').GetValueOrDefault(0, "");
                }
                return "";
            }
        }

        /// <summary>
        /// QQ
        /// 
        /// @date 2014-12-01 17:16:53
        /// </summary>
        public string SellerQQ
        {
            get
            {
                // Text without '|' splits into a single part, so index 1 falls back to the ""
                // default.
                if (!String.IsNullOrEmpty(Scontact))
                {
                    return Scontact.Split('|').GetValueOrDefault(1, "");
                }
                return "";
            }
        }

        /// <summary>
        /// 阿里旺旺
        /// 
        /// @date 2014-12-01 17:16:53
        /// </summary>
        [XmlIgnoreAttribute()]
        public string BuyerWangWang
        {
            get
            {
                // Bcontact uses the same '|' layout as Scontact: part 0 here, part 1 for BuyerQQ.
                if (!String.IsNullOrEmpty(Bcontact))
                {
                    return Bcontact.Split('|').GetValueOrDefault(0, "");
                }
                return "";
            }
        }

        /// <summary>
        /// QQ
        /// 
        /// @date 2014-12-01 17:16:53
        /// </summary>
        public string BuyerQQ
        {
            get
            {
                if (!String.IsNullOrEmpty(Bcontact))
                {
                    return Bcontact.Split('|').GetValueOrDefault(1, "");
                }
                return "";
            }
        }
         /// <summary>
        /// 交易属性信息 
        /// 
        ///
        /// @date 2014-07-03 00:13:24
        /// </summary>
        [MireVoResponseField("propnames", typeof(string), false, false, "", AllowNull = true, NeedUrlDecode = true)]
        public string Propnames
        { get; set; }
         /// <summary>
        /// 备注信息
        /// 
        ///
        /// @date 2014-02-13 23:32:13
        /// </summary>
        [MireVoResponseField("remark", typeof(string), false, false, "", NeedUrlDecode = true)]
        public string Remark
        { get; set; }
         /// <summary>
        /// 收件邮编
        /// 
        ///
        /// @date 2014-06-18 14:43:32
        /// </summary>
        [MireVoResponseField("zip", typeof(string), false, false, "", AllowNull = true, NeedUrlDecode = true)]
        public string Zip
        { get; set; }

        public override cn.fennonex.desktop.fenxiao.service.protocol.status.TradeResponseStatusCode GetStatusCode()
        {
            // This is a plain enum cast, so a status number with no matching
            // TradeResponseStatusCode member passes through unchecked instead of failing.
            return (cn.fennonex.desktop.fenxiao.service.protocol.status.TradeResponseStatusCode)Status;
        }
    } // class : TradegetResponse
} // namespace : cn.fennonex.desktop.fenxiao.service.protocol.response.trade
