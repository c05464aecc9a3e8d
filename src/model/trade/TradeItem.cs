/*
 * Holds one trade record from a list response, with each wire key declared by a
 * MireVoResponseField attribute. For "postway", "addtime", "dgtime" and "tradtime", a string
 * property is the stored value and an XmlIgnore typed property converts to and from it, so XML
 * serialization writes only the text. StatusDesc, the contact splits and TotalPrice are computed
 * on each read and are not serialized. ConvertQueryResponse fills an instance from a dictionary of
 * already typed values, going through the typed setters, so the stored text always ends up in
 * those setters' formats.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.trade
{
    /// <summary>
    /// The XML root name "oderlist" is used exactly as spelled, so changing it changes the element
    /// name that XmlSerializer writes and expects.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "oderlist")]
    public class TradeItem : IMireVoResponseListFieldItem
    {
        /// <summary>
        /// Carries no response-field attribute and is XmlIgnore, so it lives only in memory. It is
        /// never read from a response or written to XML.
        /// </summary>
        [XmlIgnore]
        public bool IsSelected { get; set; }

        #region Properties

        [MireVoResponseField("orderid", typeof(System.String), false, false, "", false, false, false)]
        public string Orderid { get; set; }

        [MireVoResponseField("seller", typeof(System.String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Seller { get; set; }

        [MireVoResponseField("scontact", typeof(System.String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Scontact { get; set; }

        [MireVoResponseField("sellertruename", typeof(System.String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string SellerTrueName { get; set; }

        [MireVoResponseField("sellermobile", typeof(System.String), false, false, "", false, false, false)]
        public string SellerTelPhone { get; set; }

        [MireVoResponseField("title", typeof(System.String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Title { get; set; }

        [MireVoResponseField("image", typeof(System.String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Image { get; set; }

        [MireVoResponseField("waresid", typeof(System.String), false, false, "", false, false, false)]
        public string Waresid { get; set; }

        /// <summary>
        /// Unit price. TotalPrice multiplies it by Num and adds Postfee.
        /// </summary>
        [MireVoResponseField("inprice", typeof(System.Double), false, false, "", false, false, false)]
        public double Inprice { get; set; }

        [MireVoResponseField("num", typeof(System.Int32), false, false, "", false, false, false)]
        public int Num { get; set; }

        /// <summary>
        /// 配送方式字符串
        /// </summary>
        [MireVoResponseField("postway", typeof(System.String), false, false, "", false, false, false, SkipOutput = true)]
        public string PostWayString { get; set; }

        /// <summary>
        /// 配送方式 1--平邮 2--快递 3--EMS
        /// </summary>
        [MireVoResponseField("postway", typeof(System.Int32), false, false, "", false, false, false)]
        [XmlIgnore]
        public int PostWay
        {
            // Returns the number when PostWayString holds integer text, 1 to 3 for the setter's
            // 平邮/快递/EMS; any other text, null or empty gives 0.
            get
            {
                // When the text is not an integer, the label's position plus one is returned. For
                // example, "快递" sits at index 1, so it gives 2, and "其他" is not in the array, so
                // IndexOf gives -1 and the result is 0.
                int n;
                return int.TryParse(PostWayString, out n) ? n : Array.IndexOf(new[] { "平邮", "快递", "EMS" }, PostWayString) + 1;
            }
            set
            {
                // The stored text is a label rather than the digit. Values outside 1 to 3 store
                // "其他", which the getter reads back as 0, so setting 5 and then reading PostWay
                // gives 0.
                switch (value)
                {
                    case 1:
                        PostWayString = "平邮";
                        break;
                    case 2:
                        PostWayString = "快递";
                        break;
                    case 3:
                        PostWayString = "EMS";
                        break;
                    default:
                        PostWayString = "其他";
                        break;
                }
            }
        }

        /// <summary>
        /// Shipping fee, added once to TotalPrice regardless of Num.
        /// </summary>
        [MireVoResponseField("postfee", typeof(System.Double), false, false, "", false, false, false)]
        public double Postfee { get; set; }

        [MireVoResponseField("buyer", typeof(System.String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Buyer { get; set; }

        /// <summary>
        /// AllowNull is set here, and the buyer contact properties below substitute "" when this is
        /// null.
        /// </summary>
        [MireVoResponseField("bcontact", typeof(System.String), false, false, "", false, false, false, AllowNull = true, NeedUrlDecode = true)]
        public string Bcontact { get; set; }

        [MireVoResponseField("buyertruename", typeof(System.String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string BuyerTrueName { get; set; }

        [MireVoResponseField("buyermobile", typeof(System.String), false, false, "", false, false, false)]
        public string BuyerTelPhone { get; set; }

        /// <summary>
        /// Raw time text. AddTime parses it on each read and writes it on each set, so this string
        /// is the only stored form.
        /// </summary>
        [MireVoResponseField("addtime", typeof(System.String), false, false, "", false, false, false, SkipOutput = true)]
        public string AddTimeString { get; set; }

        [MireVoResponseField("addtime", typeof(System.DateTime), false, false, "", false, false, false)]
        [XmlIgnore]
        public DateTime AddTime
        {
            get
            {
                DateTime n;
                // Text that is null, empty or not parseable under the current culture reads as
                // DateTime.MinValue instead of throwing.
                return DateTime.TryParse(AddTimeString, out n) ? n : DateTime.MinValue;
            }
            set
            {
                // Fixed 24-hour format with whole seconds, so fractional seconds are lost on a
                // set-then-get round trip.
                AddTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Same string-plus-typed pair as addtime, here for "dgtime". Both attributes must name the
        /// same key.
        /// </summary>
        [MireVoResponseField("dgtime", typeof(System.String), false, false, "", false, false, false, SkipOutput = true)]
        public string DgTimeString { get; set; }

        [XmlIgnore]
        [MireVoResponseField("dgtime", typeof(System.DateTime), false, false, "", false, false, false)]
        public DateTime DgTime
        {
            get
            {
                DateTime n;
                // Same rule as AddTime: unparseable or missing text gives DateTime.MinValue.
                return DateTime.TryParse(DgTimeString, out n) ? n : DateTime.MinValue;
            }
            set
            {
                DgTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// The key is spelled "tradtime". The typed TradeTime property below uses the same
        /// spelling.
        /// </summary>
        [MireVoResponseField("tradtime", typeof(System.String), false, false, "", false, false, false, SkipOutput = true)]
        public string TradeTimeString { get; set; }

        [MireVoResponseField("tradtime", typeof(System.DateTime), false, false, "", false, false, false)]
        [XmlIgnore]
        public DateTime TradeTime
        {
            get
            {
                DateTime n;
                // Unparseable or missing TradeTimeString gives DateTime.MinValue.
                return DateTime.TryParse(TradeTimeString, out n) ? n : DateTime.MinValue;
            }
            set
            {
                TradeTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        [MireVoResponseField("company_code", typeof(System.String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Company_code { get; set; }

        [MireVoResponseField("out_sid", typeof(System.String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Out_sid { get; set; }

        [MireVoResponseField("consigneeaddress", typeof(System.String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string ConsigneeAddr { get; set; }

        [MireVoResponseField("tid", typeof(System.String), false, false, "", false, false, false)]
        public string Tid { get; set; }

        /// <summary>
        /// Read by StatusDesc, where only 1 to 4 have their own labels.
        /// </summary>
        [MireVoResponseField("order_status", typeof(System.Int32), false, false, "", false, false, false)]
        public int Order_status { get; set; }

        /// <summary>
        /// Read by StatusDesc. Any nonzero value adds a second part to the description.
        /// </summary>
        [MireVoResponseField("rfstatus", typeof(System.Int32), false, false, "", false, false, false)]
        public int Rfstatus { get; set; }

        [XmlIgnore]
        public string StatusDesc
        {
            get
            {
                var sbCode = string.Empty;
                // Every value other than 1 to 4, including 0 and negatives, falls to the default
                // label "交易正常".
                switch (Order_status)
                {
                    case 1:
                        sbCode = "交易默认";
                        break;
                    case 2:
                        sbCode = "正在申请";
                        break;
                    case 3:
                        sbCode = "申请中";
                        break;
                    case 4:
                        sbCode = "交易撤销";
                        break;
                    default:
                        sbCode = "交易正常";
                        break;
                }

                // Any nonzero Rfstatus gives "未付款", not only 1. For example, Rfstatus 2 with
                // status 2 gives "正在申请,未付款".
                var sbRfStatus = Rfstatus == 0 ? string.Empty : "未付款";

                // The comma only joins the two parts. For example, status 4 with Rfstatus 1 gives
                // "交易撤销,未付款", and status 0 with Rfstatus 0 gives "交易正常".
                return Rfstatus == 0 ? sbCode : string.Format("{0},{1}", sbCode, sbRfStatus);
            }
        }

        [XmlIgnore]
        public string SellerWangWang
        {
            get
            {
                // Scontact is split on '|', and part 0 is taken with "" as the fallback. Text with
                // no '|' returns whole here, so "abc" gives "abc".
                return Scontact.Split('|').GetValueOrDefault(0, "");
            }
        }

        [XmlIgnore]
        public string SellerQQ
        {
            get
            {
                // Part 1 of the same split, with "" as the fallback. For the text "abc" there is
                // no second part, so the fallback is passed.
                return Scontact.Split('|').GetValueOrDefault(1, "");
            }
        }

        [XmlIgnore]
        public string BuyerWangWang
        {
            get
            {
                // First '|' part of Bcontact. The field may be null, which reads as "".
                return (Bcontact ?? "").Split('|').GetValueOrDefault(0, "");
            }
        }

        [XmlIgnore]
        public string BuyerQQ
        {
            get
            {
                // Part 1 of Bcontact after the null substitution. For "a|b" it gives "b", and for
                // "a" the "" fallback is passed.
                return (Bcontact ?? "").Split('|').GetValueOrDefault(1, "");
            }
        }

        [XmlIgnore]
        public string TotalPrice
        {
            get
            {
                // Computed as Postfee + Inprice * Num. For example, Inprice 12.5, Num 2 and
                // Postfee 8 give 33, formatted by double.ToString under the current culture with
                // no fixed decimal places.
                return (Postfee+Inprice*Num).ToString();
            }
        }

        [MireVoResponseField("remark", typeof(System.String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Remark { get; set; }
        /// <summary>
        /// Like Zip and Bcontact, this field sets AllowNull = true.
        /// </summary>
        [MireVoResponseField("propnames", typeof(System.String), false, false, "", false, false, false, AllowNull = true, NeedUrlDecode = true)]
        public string Propnames { get; set; }
        [MireVoResponseField("zip", typeof(System.String), false, false, "", false, false, false, AllowNull = true, NeedUrlDecode = true)]
        public string Zip { get; set; }
        #endregion

        #region

        /// <summary>
        /// 将查询接口返回的字段信息转换为 交易信息模型。
        /// </summary>
        public static TradeItem ConvertQueryResponse(IDictionary<string, object> responseFields)
        {
            // The (int) and (DateTime) casts unbox, so each value must already be boxed as exactly
            // that type; a missing time gives DateTime.MinValue. Prices go through Convert, so a
            // boxed int under "inprice" reads too. A value that is not a string becomes null
            // through "as string".
            TradeItem tinfo = new TradeItem()
            {
                Orderid = responseFields.GetValueOrDefault("orderid", string.Empty) as string,
                Seller = responseFields.GetValueOrDefault("seller", string.Empty) as string,
                Scontact = responseFields.GetValueOrDefault("scontact", string.Empty) as string,
                SellerTrueName = responseFields.GetValueOrDefault("sellertruename", string.Empty) as string,
                SellerTelPhone = responseFields.GetValueOrDefault("sellermobile", string.Empty) as string,
                Waresid = responseFields.GetValueOrDefault("waresid", string.Empty) as string,
                Num = (int)responseFields.GetValueOrDefault("num", 0),
                Inprice = Convert.ToDouble(responseFields.GetValueOrDefault("inprice", 0)),
                PostWay = (int)responseFields.GetValueOrDefault("postway", 0),
                Postfee = Convert.ToDouble(responseFields.GetValueOrDefault("postfee", 0)),
                Order_status = (int)responseFields.GetValueOrDefault("order_status", 0),
                Rfstatus = (int)responseFields.GetValueOrDefault("rfstatus", 0),
                Buyer = responseFields.GetValueOrDefault("buyer", string.Empty) as string,
                Bcontact = responseFields.GetValueOrDefault("bcontact", string.Empty) as string,
                BuyerTrueName = responseFields.GetValueOrDefault("buyertruename", string.Empty) as string,
                BuyerTelPhone = responseFields.GetValueOrDefault("buyermobile", string.Empty) as string,
                AddTime = (DateTime)responseFields.GetValueOrDefault("addtime", DateTime.MinValue),
                DgTime = (DateTime)responseFields.GetValueOrDefault("dgtime", DateTime.MinValue),
                TradeTime = (DateTime)responseFields.GetValueOrDefault("tradtime", DateTime.MinValue),
                Company_code = responseFields.GetValueOrDefault("company_code", string.Empty) as string,
                Out_sid = responseFields.GetValueOrDefault("out_sid", string.Empty) as string,
                Title = responseFields.GetValueOrDefault("title", string.Empty) as string,
                ConsigneeAddr = responseFields.GetValueOrDefault("consigneeaddress", string.Empty) as string,
                Tid = responseFields.GetValueOrDefault("tid", string.Empty) as string,
                Image = responseFields.GetValueOrDefault("image", string.Empty) as string,
                Remark = responseFields.GetValueOrDefault("remark", string.Empty) as string,
                Propnames = responseFields.GetValueOrDefault("propnames", string.Empty) as string,
                Zip = responseFields.GetValueOrDefault("zip", string.Empty) as string,
            };

            // Assigning PostWay, AddTime, DgTime and TradeTime went through their setters, so the
            // stored strings now hold a label such as "平邮" or "其他" and times in the "yyyy-MM-dd
            // HH:mm:ss" form. A missing time is stored as DateTime.MinValue's text, which the
            // getters parse back to MinValue.
            return tinfo;
        }

        #endregion
        /// <summary>
        /// This and Visibilitysend have no response-field attribute and are not set by
        /// ConvertQueryResponse. They are not XmlIgnore, so XmlSerializer still writes them.
        /// </summary>
        public string Visibilityorder { get; set; }
        public string Visibilitysend { get; set; }
    }
}
