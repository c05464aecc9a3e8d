/*
 * Holds one shop product read from a query response, keeping numeric, price and flag values in
 * string properties and exposing typed views over them. Each typed property parses its string twin
 * on read and writes formatted text back on set, so the string is the only stored value, and
 * because the typed view is marked XmlIgnore, XML output carries only the string. Read-only
 * properties split pipe-separated strings into their parts. ConvertQueryResponse builds an item
 * from a dictionary of already-typed response values, filling fields through the typed setters and
 * attaching any SKU and template collections it finds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
    /// <summary>
    /// 店铺实体类。
    /// </summary>
    [XmlRoot(ElementName = "shoplist")]
    [Serializable]
    public class ShopItem : IMireVoResponseListFieldItem
    {
        /// <summary>
        /// 公共变量，是否选中。
        /// </summary>
        [XmlIgnore]
        public bool IsSelected { get; set; }
        /// <summary>
        /// 公共变量，选中商品的标识。
        /// </summary>
        [MireVoResponseField("waresid", typeof(string))]
        public string WId { get; set; }
        /// <summary>
        /// 公共变量，商品Number标识。
        /// </summary>
        [MireVoResponseField("num_iid", typeof(string), AllowNull = true)]
        public string Num_iid { get; set; }
        /// <summary>
        /// 公共变量，拥有者。
        /// </summary>
        [MireVoResponseField("owner", typeof(string), NeedUrlDecode = true)]
        public string Owner { get; set; }
        /// <summary>
        /// 公共变量，宝贝标题。
        /// </summary>
        [MireVoResponseField("title", typeof(string), NeedUrlDecode = true)]
        public string Title { get; set; }
        /// <summary>
        /// 公共变量，进价字符串。
        /// </summary>
        [MireVoResponseField("inprice", typeof(string), SkipOutput = true, AllowNull = true)]
        public string InPriceString { get; set; }
        /// <summary>
        /// 公共变量，进货价。
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("inprice", typeof(double))]
        public double InPrice
        {
            // Reads InPriceString with double.TryParse in the current culture, so a null, empty or
            // non-numeric string yields 0 instead of throwing; 0 therefore also stands for an
            // unset price.
            get
            {
                double _InPrice;
                return double.TryParse(InPriceString, out _InPrice) ? _InPrice : 0;
            }
            set
            {
                // Stores the price rounded to two decimals with current-culture formatting, so
                // assigning 3.456 stores "3.46" and the getter then returns 3.46, not the assigned
                // value.
                InPriceString = value.ToString("0.00");
            }
        }
        /// <summary>
        /// 公共变量，零售价格字符串。
        /// </summary>
        [MireVoResponseField("outprice", typeof(string), AllowNull = true, SkipOutput = true)]
        public string OutPriceString { get; set; }
        /// <summary>
        /// 公共变量，零售价格。
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("outprice", typeof(string))]
        public double OutPrice
        {
            get
            {
                double _OutPrice;
                // Same parsing rule as InPrice: unparseable or missing text reads as 0.
                return double.TryParse(OutPriceString, out _OutPrice) ? _OutPrice : 0;
            }
            set
            {
                // Same two-decimal formatting as InPrice, so digits past the second decimal are
                // lost on the round trip through OutPriceString.
                OutPriceString = value.ToString("0.00");
            }
        }
        /// <summary>
        /// 公共变量，宝贝数量字符串。
        /// </summary>
        [MireVoResponseField("num", typeof(string), SkipOutput = true, AllowNull = true)]
        public string NumString { get; set; }
        /// <summary>
        /// 公共变量，宝贝数量。
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("num", typeof(string))]
        public int Num
        {
            get
            {
                int _Num;
                // Unparseable or missing NumString reads as 0; for example "12" gives 12, but
                // "1.5" gives 0 because int.TryParse rejects decimals.
                return int.TryParse(NumString, out _Num) ? _Num : 0;
            }
            set
            {
                // Writes plain integer text, which the getter parses back to the same value.
                NumString = value.ToString();
            }
        }
        /// <summary>
        /// 公共变量，销量。
        /// </summary>
        [MireVoResponseField("volume", typeof(string), SkipOutput = true, AllowNull = true)]
        public string VolumeString { get; set; }
        /// <summary>
        /// 公共变量，销量。
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("volume", typeof(string))]
        public int Volume
        {
            get
            {
                int _Volume;
                // Same rule as Num: "1.5", empty or null text reads as 0.
                return int.TryParse(VolumeString, out _Volume) ? _Volume : 0;
            }
            set
            {
                VolumeString = value.ToString();
            }
        }
        /// <summary>
        /// 公共变量，宝贝详情。
        /// </summary>
        [MireVoResponseField("desc", typeof(string), NeedUrlDecode = true)]
        public string Desc { get; set; }
        /// <summary>
        /// 公共变量，缩略图的绝对路径。
        /// </summary>
        [MireVoResponseField("image", typeof(string))]
        public string Image { get; set; }
        /// <summary>
        /// 公共变量，所在送货地。
        /// </summary>
        [MireVoResponseField("province", typeof(string), NeedUrlDecode = true)]
        public string Province { get; set; }
        /// <summary>
        /// 公共变量，所在送货地。
        /// </summary>
        [MireVoResponseField("city", typeof(string), NeedUrlDecode = true)]
        public string City { get; set; }
        /// <summary>
        /// 公共变量，卖家联系方式。
        /// </summary>
        [MireVoResponseField("scontact", typeof(string), NeedUrlDecode = true)]
        public string SContact { get; set; }
        /// <summary>
        /// 公共变量，宝贝等级字符串。
        /// </summary>
        [MireVoResponseField("level", typeof(string), SkipOutput = true, AllowNull = true)]
        public string LevelString { get; set; }
        /// <summary>
        /// 公共变量，宝贝等级。
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("level", typeof(int))]
        public int Level
        {
            get
            {
                int _Level;
                // Falls back to -1 rather than 0, so a level that was never set or failed to parse
                // can be told apart from a stored level 0.
                return int.TryParse(LevelString, out _Level) ? _Level : -1;
            }
            set
            {
                LevelString = value.ToString();
            }
        }
        /// <summary>
        /// 公共变量，1级提成比率。
        /// </summary>
        [MireVoResponseField("levelone", typeof(int))]
        public int LevelOne { get; set; }
        /// <summary>
        /// 公共变量，2级提成比率。
        /// </summary>
        [MireVoResponseField("leveltwo", typeof(int))]
        public int LevelTwo { get; set; }
        /// <summary>
        /// 公共变量，3级提成比率。
        /// </summary>
        [MireVoResponseField("levelthree", typeof(int))]
        public int LevelThree { get; set; }
        /// <summary>
        /// 公共变量，邮费类型。
        /// </summary>
        [MireVoResponseField("post_type", typeof(int))]
        public int PostType { get; set; }
        /// <summary>
        /// 公共变量，邮费数量。
        /// </summary>
        [MireVoResponseField("post_fee", typeof(string))]
        public string PostFee { get; set; }
        /// <summary>
        /// 公共变量，快递费用。
        /// </summary>
        [XmlIgnore]
        public string Express_Fee
        {
            // PostFee holds fees separated by '|' in the order express, EMS, post office;
            // "10|20|5" gives 10 here, 20 from Ems_Fee and 5 from Post_Fee. Splitting an empty
            // PostFee still yields one empty element, so this position holds "".
            get { return PostFee.Split('|').GetValueOrDefault(0, "0"); }
        }
        /// <summary>
        /// 公共变量，EMS费用。
        /// </summary>
        [XmlIgnore]
        public string Ems_Fee
        {
            // Position 1 of the same split; with a PostFee of "10" there is no second element, and
            // "0" is the default passed for that case.
            get { return PostFee.Split('|').GetValueOrDefault(1, "0"); }
        }
        /// <summary>
        /// 公共变量，邮政快递费用。
        /// </summary>
        [XmlIgnore]
        public string Post_Fee
        {
            // Position 2 of the split; "10|20" has only two elements, so this falls to the "0"
            // default.
            get { return PostFee.Split('|').GetValueOrDefault(2, "0"); }
        }
        /// <summary>
        /// 公共变量，商品属性。
        /// </summary>
        [MireVoResponseField("props", typeof(string))]
        public string Props { get; set; }
        /// <summary>
        /// 公共变量，输入的属性key值序列。
        /// </summary>
        [MireVoResponseField("input_pids", typeof(string))]
        public string Input_Pids { get; set; }
        /// <summary>
        /// 公共变量，输入的属性值字符串。
        /// </summary>
        [MireVoResponseField("input_str", typeof(string), NeedUrlDecode = true)]
        public string Input_Str { get; set; }
        /// <summary>
        /// 公共变量，宝贝属性名称集。
        /// </summary>
        [MireVoResponseField("propnames", typeof(string), NeedUrlDecode = true)]
        public string PropNames { get; set; }
        /// <summary>
        /// 公共变量，输入的属性别名。
        /// </summary>
        [MireVoResponseField("property_alias", typeof(string), NeedUrlDecode = true)]
        public string Property_alias { get; set; }
        /// <summary>
        /// 公共变量，淘宝类目。
        /// </summary>
        [MireVoResponseField("tb_cid", typeof(string))]
        public string TbCid { get; set; }
        /// <summary>
        /// 公共变量，外部编号。
        /// </summary>
        [MireVoResponseField("outer_id", typeof(string), AllowNull = true)]
        public string Outer_Id { get; set; }
        /// <summary>
        /// 公共变量，Sku属性。
        /// </summary>
        [MireVoResponseField("skuprops", typeof(string), AllowNull = true)]
        public string Skuprops { get; set; }
        /// <summary>
        /// 公共变量，Sku属性名称。
        /// </summary>
        [MireVoResponseField("skupropnames", typeof(string), AllowNull = true, NeedUrlDecode = true)]
        public string Skupropnames { get; set; }
        /// <summary>
        /// 公共变量，货架状态字符串（Y/N）。
        /// </summary>
        [MireVoResponseField("shelves", typeof(string), SkipOutput = true)]
        public string ShelvesString { get; set; }
        /// <summary>
        /// 公共变量，货架状态（是/否）。
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("shelves", typeof(bool))]
        public bool Shelves
        {
            get
            {
                // Only the exact uppercase "Y" counts as on the shelf; "y", "N", empty or null all
                // read false.
                return ShelvesString == "Y";
            }
            set
            {
                // Writes back only "Y" or "N", so any other stored text is replaced on the next
                // set.
                ShelvesString = value ? "Y" : "N";
            }
        }
        /// <summary>
        /// 公共变量，审核状态字符串（0未提交审核/1审核中/2已审核）。
        /// </summary>
        [MireVoResponseField("examine", typeof(string), SkipOutput = true)]
        public string ExamineString { get; set; }
        /// <summary>
        /// 公共变量，审核状态（0未提交审核/1审核中/2已审核）。
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("examine", typeof(int))]
        public int Examine
        {
            get
            {
                int _Examine;
                // Missing or unparseable text reads as 0, which matches the not-submitted state
                // listed above.
                return int.TryParse(ExamineString, out _Examine) ? _Examine : 0;
            }
            set
            {
                ExamineString = value.ToString();
            }
        }
        /// <summary>
        /// 公共变量，旺旺账号。
        /// </summary>
        [XmlIgnore]
        public string WangWangCode
        {
            // SContact holds the two contacts separated by '|'; "a|b" gives "a" here and "b" from
            // QQCode. An empty SContact still splits into one empty element, giving "".
            get { return SContact.Split('|').GetValueOrDefault(0, ""); }
        }
        /// <summary>
        /// 公共变量，QQ号码。
        /// </summary>
        [XmlIgnore]
        public string QQCode
        {
            // Position 1 of the SContact split; with no '|' present, the "" default is used.
            get { return SContact.Split('|').GetValueOrDefault(1, ""); }
        }
        /// <summary>
        /// 公共变量，属性列表。
        /// </summary>
        [MireVoResponseListField("skulists")]
        [XmlArrayItem(ElementName = "skulist", Type = typeof(SkuItem))]
        public ObservableCollection<SkuItem> SkuList { get; set; }
        /// <summary>
        /// 公共变量，模版列表。
        /// </summary>
        [MireVoResponseListField("templatelists")]
        [XmlArrayItem(ElementName = "template", Type = typeof(TemplateItem))]
        public ObservableCollection<TemplateItem> TemplateList { get; set; }

        #region 转换方法。
        /// <summary>
        /// 转换为店铺商品。
        /// </summary>
        public static ShopItem ConvertQueryResponse(IDictionary<string, object> responseFields)
        {
            // Each field is read with a default for a missing key, and the casts assume the
            // dictionary already holds typed values: ints for num, volume, level, post_type and
            // examine, a bool for shelves, and strings for text fields.
            ShopItem _Item = new ShopItem();

            // The as-cast yields null when the stored value is not a string, so these text
            // properties can end up null rather than empty.
            _Item.TbCid = responseFields.GetValueOrDefault("tb_cid", string.Empty) as string;
            _Item.Props = responseFields.GetValueOrDefault("props", string.Empty) as string;
            _Item.Input_Pids = responseFields.GetValueOrDefault("input_pids", string.Empty) as string;
            _Item.Input_Str = responseFields.GetValueOrDefault("input_str", string.Empty) as string;
            _Item.PropNames = responseFields.GetValueOrDefault("propnames", string.Empty) as string;
            _Item.Property_alias = responseFields.GetValueOrDefault("property_alias", string.Empty) as string;
            // The (int) cast unboxes, so the entry must be a boxed int; the default 0 covers a
            // missing key, and the setter then stores "0" in NumString.
            _Item.Num = (int)responseFields.GetValueOrDefault("num", 0);
            _Item.Volume = (int)responseFields.GetValueOrDefault("volume", 0);
            // A missing level gives 0 here, not the getter's -1, because the setter stores "0" in
            // LevelString.
            _Item.Level = (int)responseFields.GetValueOrDefault("level", 0);
            // Commission levels arrive as strings. An empty string maps to 0 because
            // Convert.ToInt32("") would throw FormatException. A missing key yields a boxed 0,
            // which the as-cast turns into null, and Convert.ToInt32 of a null string returns 0.
            // For example, "15" gives 15.
            if (string.Empty == responseFields.GetValueOrDefault("levelone", 0) as string)
            {
                _Item.LevelOne = 0;
            }
            else
            {
                _Item.LevelOne = Convert.ToInt32(responseFields.GetValueOrDefault("levelone", 0) as string);
            }

            // Same empty and missing handling as levelone.
            if (string.Empty == responseFields.GetValueOrDefault("leveltwo", 0) as string)
            {
                _Item.LevelTwo = 0;
            }
            else
            {
                _Item.LevelTwo = Convert.ToInt32(responseFields.GetValueOrDefault("leveltwo", 0) as string);
            }

            // Same empty and missing handling as levelone.
            if (string.Empty == responseFields.GetValueOrDefault("levelthree", 0) as string)
            {
                _Item.LevelThree = 0;
            }
            else
            {
                _Item.LevelThree = Convert.ToInt32(responseFields.GetValueOrDefault("levelthree", 0) as string);
            }

            _Item.Desc = responseFields.GetValueOrDefault("desc", string.Empty) as string;
            _Item.Image = responseFields.GetValueOrDefault("image", string.Empty) as string;
            // Convert reads a boxed double or int, and a missing key gives 0.
            _Item.InPrice = Convert.ToDouble(responseFields.GetValueOrDefault("inprice", 0));
            _Item.OutPrice = Convert.ToDouble(responseFields.GetValueOrDefault("outprice", 0));
            // The pipe-separated fee string is kept as is; Express_Fee, Ems_Fee and Post_Fee split
            // it each time they are read.
            _Item.PostFee = responseFields.GetValueOrDefault("post_fee", string.Empty) as string;
            _Item.PostType = (int)responseFields.GetValueOrDefault("post_type", 0);
            // Removes every 省 from the province name, for example "广东省" becomes "广东". Replace runs
            // on the as-cast result, so the entry must be a string or absent.
            _Item.Province = (responseFields.GetValueOrDefault("province", string.Empty) as string).Replace("省", "");
            // Removes every 市 from the city name, for example "杭州市" becomes "杭州", with the same
            // string-or-absent requirement.
            _Item.City = (responseFields.GetValueOrDefault("city", string.Empty) as string).Replace("市", "");
            // Kept whole; WangWangCode and QQCode read its '|'-separated parts on demand.
            _Item.SContact = responseFields.GetValueOrDefault("scontact", string.Empty) as string;
            _Item.Title = responseFields.GetValueOrDefault("title", string.Empty) as string;
            _Item.WId = responseFields.GetValueOrDefault("waresid", string.Empty) as string;
            _Item.Owner = responseFields.GetValueOrDefault("owner", string.Empty) as string;
            // The cast unboxes a bool, and the Shelves setter turns it into "Y" or "N" in
            // ShelvesString.
            _Item.Shelves = (bool)responseFields.GetValueOrDefault("shelves", false);
            _Item.Examine = (int)responseFields.GetValueOrDefault("examine", 0);
            // ToString on the int fallback gives "0", so a missing outer_id, skuprops or
            // skupropnames becomes the text "0" rather than empty, while a string value passes
            // through unchanged.
            _Item.Outer_Id = responseFields.GetValueOrDefault("outer_id", 0).ToString();
            _Item.Skuprops = responseFields.GetValueOrDefault("skuprops", 0).ToString();
            _Item.Skupropnames = responseFields.GetValueOrDefault("skupropnames", 0).ToString();

            // The as-cast yields null when the key is missing or holds another collection type, so
            // SkuList and TemplateList may be null after conversion.
            _Item.SkuList = responseFields.GetValueOrDefault("skulists", null) as ObservableCollection<SkuItem>;

            _Item.TemplateList = responseFields.GetValueOrDefault("templatelists", null) as ObservableCollection<TemplateItem>; 

            return _Item;
        }

        #endregion
    }
}
