/*
 * Builds lookup data for a trade and shop desktop client: option tables for trade states, payment,
 * refund handling and logistics codes, a province, city and district tree, a product category
 * tree, sale properties and values, and freight template areas. Each public static property fills
 * its backing field on its first read and returns that same object on every later read, so all
 * callers share one mutable instance. Most sets are parsed from XML resources embedded in this
 * assembly. The resource is found by a lower-cased name fragment, read as text, trimmed to one
 * outer element and loaded with LINQ to XML, then child rows are linked to parent rows by matching
 * id strings. The four static methods at the end reload their resource with XmlDocument on every
 * call and cache nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;
using cn.fennonex.desktop.fenxiao.service.model.stat.trade;
using cn.fennonex.desktop.fenxiao.service.model.stat.shop;

namespace cn.fennonex.desktop.fenxiao.service.model.stat
{
    /// <summary>
    /// 常量集合者
    /// </summary>
    public static class StaticFieldsFactory
    {
        #region 交易状态，支付，物流公司选项实例化

        /// <summary>
        /// Backing field for the trade option set; it stays null until TradeItemInfoInstance is
        /// first read and is never reset afterwards.
        /// </summary>
        private static TradeItemInfoDataSet _TradeItemInfoInstance;

        /// <summary>
        /// Returns a set of fixed code and label tables written directly in the getter rather than
        /// read from a resource; rows go in exactly in the order listed.
        /// </summary>
        public static TradeItemInfoDataSet TradeItemInfoInstance
        {
            // NoInlining keeps this getter from being inlined into its callers; every member in
            // this class carries the same attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null field is the only trigger for building, so the rows below are added once
                // and later reads skip straight to the return.
                if (_TradeItemInfoInstance == null)
                {
                    // The field is assigned before any rows are added, so if an add threw partway
                    // through, the field would already be non-null and later reads would return
                    // the partly filled set as is.
                    _TradeItemInfoInstance = new TradeItemInfoDataSet();
                    // 交易状态
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(0, "请选择");
                    // Status codes 1 to 4 follow the 0 placeholder added just above, so a list
                    // bound to this table starts on a neutral entry.
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(1, "等待买家付款");
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(2, "买家已付款,等待发货");
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(3, "卖家已发货,等待买家确认");
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(4, "交易成功");
                    // 支付方式
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(1, "在线支付");
                    // Payment codes start at 1; unlike the trade status table there is no 0
                    // placeholder row.
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(2, "货到付款");
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(3, "混合支付");
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(4, "分期付款");
                    // 退款原因
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(1, "7天无理由退换货");
                    // Refund reason codes run from 1 through 9 with no gaps.
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(2, "退运费");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(3, "未按约定时间发货");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(4, "产品描述不符");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(5, "质量问题");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(6, "少件/漏发");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(7, "包装/商品破损");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(8, "发票问题");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(9, "凭质量检测报告退货（食品）");
                    // 退款物流状态
                    _TradeItemInfoInstance.TradeRefuseRecStatus.AddTradeRefuseRecStatusRow(1, "买家未退货");
                    // Two-row table: code 1 when the buyer has not sent goods back, 2 when they
                    // have; the next table mirrors this for the seller receiving them.
                    _TradeItemInfoInstance.TradeRefuseRecStatus.AddTradeRefuseRecStatusRow(2, "买家已退货");
                    // 退款物流状态
                    _TradeItemInfoInstance.TradeRefuseRetStatus.AddTradeRefuseRetStatusRow(1, "卖家未收到退货");
                    _TradeItemInfoInstance.TradeRefuseRetStatus.AddTradeRefuseRetStatusRow(2, "卖家已收到退货");
                    // 退款原因处理状态
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(1, "买家为手机号，卖家做退款处理");
                    // Handling reasons also run 1 through 9 but live in a separate table, so the
                    // same number means something different here than among the refund reasons.
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(2, "包含增值服务，退款忽略增值处理");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(3, "货已发出，买家拒签");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(4, "买家拒收");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(5, "无需退货，退款给买家");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(6, "不予退款");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(7, "退款时间过长，卖家已维权");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(8, "物流退款，强行解除保修");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(9, "试订单");
                    // 物流公司
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("FAST", "快速物流");
                    // Logistics rows are keyed by a text code instead of a number; the code is the
                    // key column and the second value is the display label.
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("POST", "中国邮政");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("DEPPON", "德邦物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("HTKY", "百世快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("QFKD", "全峰快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("SURE", "速尔物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("YD", "韵达快运");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("ZJS", "宅急送");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("YTO", "圆通速递");
                    // Labels are not unique: this code and YD share one label, as do UAPE and
                    // UAPEX, so a lookup by label can match more than one row; look rows up by
                    // code.
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("YUNDA", "韵达快运");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("ZTO", "中通速递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("ZTKY", "中铁快运");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("EMS", "EMS");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("UAPE", "UAPEX全球专递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("STO", "申通快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("LBEX", "立邦快递");
                    // Nothing sorts these rows, so OTHER appears in the middle, at the place where
                    // it is added.
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("OTHER", "其他");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("DHL", "DHL快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("LTS", "联昊通速递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("QRT", "全日通快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("UC", "优速快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("APEX", "星急便");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("BSHT", "百事汇通");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("NJ", "能捷速递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("AMAZ", "亚马逊物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("DSWL", "D速物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("GTO", "国通快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("GZLT", "飞远(个人件/大包类)");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("HHTT", "天天快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("UAPEX", "UAPEX全球专递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("YXWL", "越邮快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("YZPY", "邮政平邮/小包");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("BKWL", "挂刀");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("FHKD", "凡客如风达");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("JD", "京东快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("WL", "微链物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("YADEX", "源安达物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("LCKD", "龙邦快运");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("VIPSH", "精锐速运");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("ZSWL", "正速物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("XTKD", "先通快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("GFKD", "怪飞侠快递");
                }
                // Every call after the first returns this same cached instance.
                return _TradeItemInfoInstance;
            }
        }
        #endregion 交易状态，支付，物流公司选项实例化
        #region 店铺商品中国地区信息实例化
        /// <summary>
        /// Cached region tree; null until ChinaAllCitiesDataInfoInstance is first read.
        /// </summary>
        private static ChinaAllCitiesDataSet _ChinaAllCitiesDataInfoInstance;

        /// <summary>
        /// Builds a three-level province, city and district set from the embedded resource whose
        /// name contains chinaallcitiesdatainfo.xml.
        /// </summary>
        public static ChinaAllCitiesDataSet ChinaAllCitiesDataInfoInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_ChinaAllCitiesDataInfoInstance == null)
                {
                    _ChinaAllCitiesDataInfoInstance = new ChinaAllCitiesDataSet();

                    string[] allResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    // First throws InvalidOperationException when no manifest resource name
                    // contains the fragment. The name is lower-cased before matching, so the case
                    // of the file name does not matter, and if several names match, the first one
                    // in the returned array is used.
                    string resourceName = allResourceNames.First(n => n.ToLower().IndexOf("chinaallcitiesdatainfo.xml") > -1);
                    var assembly = typeof(StaticFieldsFactory).Assembly;
                    Stream resourceStream = assembly.GetManifestResourceStream(resourceName);
                    string strChinaAllCitiesDataInfo = string.Empty;
                    using (StreamReader reader = new StreamReader(resourceStream))
                    {
                        // The whole resource is read into one string so that it can be trimmed
                        // before it is parsed.
                        strChinaAllCitiesDataInfo = reader.ReadToEnd();
                    }

                    // Keeps the text from the first <ArrayOfProvince> through the end of the last
                    // </ArrayOfProvince>, dropping anything before or after it, such as a
                    // declaration. Example: an opening tag at index 40 and a closing tag at 900
                    // give a length of 900 - 40 + 18 = 878, keeping characters 40 to 917. If
                    // either tag is missing, IndexOf returns -1 and Substring throws.
                    strChinaAllCitiesDataInfo = strChinaAllCitiesDataInfo.Substring(strChinaAllCitiesDataInfo.IndexOf("<ArrayOfProvince>"), strChinaAllCitiesDataInfo.LastIndexOf("</ArrayOfProvince>") - strChinaAllCitiesDataInfo.IndexOf("<ArrayOfProvince>") + "</ArrayOfProvince>".Length);

                    // The loaded element is the outermost ArrayOfProvince, and Element searches
                    // only its children, so the resource must wrap a nested ArrayOfProvince
                    // together with ArrayOfcity and ArrayOfDistrict. The c in ArrayOfcity and city
                    // is lower case, and XML names are case-sensitive.
                    var xml = XElement.Load(new StringReader(strChinaAllCitiesDataInfo), LoadOptions.None);
                    var provinces = xml.Element("ArrayOfProvince").Elements("Province");
                    var cities = xml.Element("ArrayOfcity").Elements("city");
                    var districts = xml.Element("ArrayOfDistrict").Elements("District");

                    // A default row with id 0 and name % is added at each level and chained
                    // province to city to district before the real data, so every table has a
                    // catch-all entry that links to the other two.
                    var defProvinceRow = _ChinaAllCitiesDataInfoInstance.Provinces.AddProvincesRow("0", "%");

                    var defCityRow = _ChinaAllCitiesDataInfoInstance.Cities.AddCitiesRow("0", "%", defProvinceRow);

                    _ChinaAllCitiesDataInfoInstance.Districts.AddDistrictsRow("0", "%", defCityRow);

                    // Each province scans the whole city list, and each city scans the whole
                    // district list. The work therefore grows with provinces times cities, and
                    // with cities times districts. A city or district whose Pid matches no parent
                    // is never added.
                    foreach (XElement province in provinces)
                    {
                        // Ids and names are stored as the raw strings from the XML; a Province
                        // without an AreaID or Name child makes Element return null, and the
                        // .Value call then throws.
                        ChinaAllCitiesDataSet.ProvincesRow provinceRow = _ChinaAllCitiesDataInfoInstance.Provinces.AddProvincesRow(province.Element("AreaID").Value, province.Element("Name").Value);
                        // This query is deferred and runs during the foreach below; Pid is
                        // compared to AreaID as an exact string, so "01" and "1" do not match.
                        var cityIterator = from c in cities
                                           where c.Element("Pid").Value == province.Element("AreaID").Value
                                           select c;

                        foreach (XElement city in cityIterator)
                        {

                            // The returned city row becomes the parent of the districts matched
                            // next.
                            var cityRow = _ChinaAllCitiesDataInfoInstance.Cities.AddCitiesRow(city.Element("AreaID").Value, city.Element("Name").Value, provinceRow);
                            var districtIterator = from d in districts
                                                   where d.Element("Pid").Value == city.Element("AreaID").Value
                                                   select d;
                            foreach (XElement district in districtIterator)
                            {
                                // A district is added once for each city it matches; if two cities
                                // shared an AreaID, the district would appear under both of them.
                                _ChinaAllCitiesDataInfoInstance.Districts.AddDistrictsRow(district.Element("AreaID").Value, district.Element("Name").Value, cityRow);
                            }
                        }
                    }
                }
                // Later reads return this cached set without touching the resource again.
                return _ChinaAllCitiesDataInfoInstance;
            }
        }
        #endregion 店铺商品中国地区信息实例化
        #region 店铺商品类目，属性，销售属性等实例化

        /// <summary>
        /// Cached category and item option set; null until ShopItemInfoInstance is first read.
        /// </summary>
        private static ShopItemInfoDataSet _ShopItemInfoInstance;

        /// <summary>
        /// Builds a four-level category tree from the resource matching itemcat.xml, then adds
        /// fixed tables for shelf state, review state, delisting reason and TOPItemStatus.
        /// </summary>
        public static ShopItemInfoDataSet ShopItemInfoInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_ShopItemInfoInstance == null)
                {
                    _ShopItemInfoInstance = new ShopItemInfoDataSet();

                    string[] allResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    // Uses the same lookup as the region set: the first resource whose lower-cased
                    // name contains the fragment, or InvalidOperationException when none does.
                    string resourceName = allResourceNames.First(n => n.ToLower().IndexOf("itemcat.xml") > -1);
                    var assembly = typeof(StaticFieldsFactory).Assembly;
                    Stream resourceStream = assembly.GetManifestResourceStream(resourceName);
                    string strShopItem = string.Empty;
                    using (StreamReader reader = new StreamReader(resourceStream))
                    {
                        strShopItem = reader.ReadToEnd();
                    }

                    // The text is trimmed to the outermost ArrayOfProduct, so the four category
                    // lists read below must be its direct children.
                    strShopItem = strShopItem.Substring(strShopItem.IndexOf("<ArrayOfProduct>"), strShopItem.LastIndexOf("</ArrayOfProduct>") - strShopItem.IndexOf("<ArrayOfProduct>") + "</ArrayOfProduct>".Length);
                    var xml = XElement.Load(new StringReader(strShopItem), LoadOptions.None);
                    // Item_cat elements form the top level. Ministore_cat, Ministore_cat_sub and
                    // Ministore_cat_sml fill the three levels beneath it, linked to their parents
                    // by Pcid, Pid and Pid respectively.
                    var levels = xml.Element("ArrayOfItem_cat").Elements("Item_cat");
                    var levelOnes = xml.Element("ArrayOfMinistore_cat").Elements("Ministore_cat");
                    var levelTwos = xml.Element("ArrayOfMinistore_cat_sub").Elements("Ministore_cat_sub");
                    var ministore_cat_subs = xml.Element("ArrayOfMinistore_cat_sml").Elements("Ministore_cat_sml");
                    // For each top category, the loop adds the category row, then one placeholder
                    // child at level one and one at level two, then the real children. Every cid
                    // is trimmed and passed to int.Parse, so a non-numeric id throws
                    // FormatException and stops the build.
                    foreach (XElement levelXE in levels)
                    {
                        // 类目
                        var ShopItemLevelRow = _ShopItemInfoInstance.ShopItemLevel.AddShopItemLevelRow(int.Parse(levelXE.Element("cid").Value.Trim()), levelXE.Element("name").Value);
                        // 类目LEVEL ONE
                        var ShopItemLevelOneRow = _ShopItemInfoInstance.ShopItemLevelOne.AddShopItemLevelOneRow(-1, "0 一级类目", "0 一级类目[数字编号0]只是为店铺列表提供关联字段", ShopItemLevelRow);
                        // 类目LEVEL TWO
                        var ShopItemLevelTwoRow = _ShopItemInfoInstance.ShopItemLevelTwo.AddShopItemLevelTwoRow(-1, "0 二级类目", "0 二级类目[数字编号0]只是为店铺列表提供关联字段", ShopItemLevelOneRow);
                        // The placeholder rows use id -1 and hang under this category and its
                        // placeholder level-one row. This gives every top category a level-one and
                        // a level-two entry even when the XML lists no children for it. The two
                        // row variables are then reassigned to real rows inside the loops.
                        var subs = from sml in levelOnes
                                          where sml.Element("Pcid").Value == levelXE.Element("cid").Value
                                          select sml;

                        // Each real level-one row replaces the placeholder in ShopItemLevelOneRow,
                        // so the level-two rows found next attach to it; the name is stored in
                        // both the name and the description columns.
                        foreach (var LevelOneXE in subs)
                        {
                            ShopItemLevelOneRow = _ShopItemInfoInstance.ShopItemLevelOne.AddShopItemLevelOneRow(int.Parse(LevelOneXE.Element("cid").Value.Trim()), LevelOneXE.Element("name").Value, LevelOneXE.Element("name").Value, ShopItemLevelRow);
                            // Ids are trimmed only before parsing. The parent matches compare the
                            // raw, untrimmed strings, so stray whitespace in Pid or cid breaks a
                            // link without raising an error.
                            var CatLevelTwos = from slvo in levelTwos
                                               where slvo.Element("Pid").Value == LevelOneXE.Element("cid").Value
                                               select slvo;
                            foreach (var LevelTwoXE in CatLevelTwos)
                            {
                                // The current level-two row becomes the parent of the level-three
                                // rows matched below.
                                ShopItemLevelTwoRow = _ShopItemInfoInstance.ShopItemLevelTwo.AddShopItemLevelTwoRow(int.Parse(LevelTwoXE.Element("cid").Value.Trim()), LevelTwoXE.Element("name").Value, LevelTwoXE.Element("name").Value, ShopItemLevelOneRow);
                                var ShopItemSubs = from sub in ministore_cat_subs
                                                   where sub.Element("Pid").Value == LevelTwoXE.Element("cid").Value
                                                   select sub;
                                foreach (var sub in ShopItemSubs)
                                {
                                    // Ministore_cat_sml uses capitalised Cid and CatName rather
                                    // than cid and name; with the other casing, Element would
                                    // return null and .Value would throw.
                                    _ShopItemInfoInstance.ShopItemLevelThree.AddShopItemLevelThreeRow(int.Parse(sub.Element("Cid").Value.Trim()), sub.Element("CatName").Value, sub.Element("CatName").Value, ShopItemLevelTwoRow);
                                }
                            }
                        }
                    }

                    // Shelf states use -1 for the first option, then 0 and 1; the review table
                    // that follows uses -1, then 0 to 3.
                    _ShopItemInfoInstance.ShopItemShelves.AddShopItemShelvesRow(-1, "上架中商品");
                    _ShopItemInfoInstance.ShopItemShelves.AddShopItemShelvesRow(0, "出售中商品");
                    _ShopItemInfoInstance.ShopItemShelves.AddShopItemShelvesRow(1, "仓库中商品");

                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(-1, "所有商品");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(0, "上架中审核通过商品");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(1, "出售中审核通过商品");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(2, "审核未通过商品");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(3, "审核中商品");

                    // 下架原因

                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(-1, "[由PaiPai生产线得到结果]");
                    // Codes -1 and 0 share one label, while 1 and 2 each carry a fixed reason.
                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(0, "[由PaiPai生产线得到结果]");
                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(1, "不符合本市场规则");
                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(2, "天猫店无需上架拍拍市场");

                    // The third argument is a flag, and it is true only on this first
                    // TOPItemStatus row; the other six rows pass false.
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("更新上传商品", "更新上传用到的卖家库存中商品", true);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("更新擂台商品", "提供行业擂台展现使用的商品池", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("更新首发专享商品", "提供行业首发专享频道使用的商品池", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("更新搭配专区商品", "提供行业搭配专区使用的商品池", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("更新淘金币打折库存中商品", "用于返回所有淘金币打折的库存中商品", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("天猫分销专属商品", "卖家设置的供分销商选择使用的商品池", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("天猫更新通用自定义商品", "提供各个尺寸店铺使用的商品池", false);
                }
                return _ShopItemInfoInstance;
            }
        }

        /// <summary>
        /// Cached sale property list; null until ShopItemSalePropInstance is first read.
        /// </summary>
        private static List<ShopItemSalePropModel> _ShopItemSalePropInstance;

        /// <summary>
        /// 获取并实例化销售属性
        /// </summary>
        public static List<ShopItemSalePropModel> ShopItemSalePropInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_ShopItemSalePropInstance == null)
                {
                    _ShopItemSalePropInstance = new List<ShopItemSalePropModel>();

                    string[] allResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    // Three resources are needed: a relation file, a category-property file and a
                    // property file. shopitemprop.xml is not a substring of shopitempropvalue.xml,
                    // because the value file has "value" before ".xml", so this lookup does not
                    // pick up the value resource.
                    string resourceName1 = allResourceNames.First(n => n.ToLower().IndexOf("shopitemrelateallids.xml") > -1);
                    string resourceName2 = allResourceNames.First(n => n.ToLower().IndexOf("shopitemcatprop.xml") > -1);
                    string resourceName3 = allResourceNames.First(n => n.ToLower().IndexOf("shopitemprop.xml") > -1);
                    var assembly = typeof(StaticFieldsFactory).Assembly;
                    Stream resourceStream = assembly.GetManifestResourceStream(resourceName1);
                    Stream resourceStream2 = assembly.GetManifestResourceStream(resourceName2);
                    Stream resourceStream3 = assembly.GetManifestResourceStream(resourceName3);
                    string strShopItemAllRelatedXML = string.Empty;
                    string strShopItemCatPropXML = string.Empty;
                    string strShopItemPropXML = string.Empty;
                    // Each stream is wrapped in its own using block, so each reader and its stream
                    // are disposed right after reading.
                    using (StreamReader reader = new StreamReader(resourceStream))
                    {
                        strShopItemAllRelatedXML = reader.ReadToEnd();
                    }
                    using (StreamReader reader = new StreamReader(resourceStream2))
                    {
                        strShopItemCatPropXML = reader.ReadToEnd();
                    }
                    using (StreamReader reader = new StreamReader(resourceStream3))
                    {
                        strShopItemPropXML = reader.ReadToEnd();
                    }

                    // The relation file is trimmed to its outermost ArrayOfType; the two property
                    // files both use ArrayOfCatprop as their outer element.
                    strShopItemAllRelatedXML = strShopItemAllRelatedXML.Substring(strShopItemAllRelatedXML.IndexOf("<ArrayOfType>"), strShopItemAllRelatedXML.LastIndexOf("</ArrayOfType>") - strShopItemAllRelatedXML.IndexOf("<ArrayOfType>") + "</ArrayOfType>".Length);
                    strShopItemCatPropXML = strShopItemCatPropXML.Substring(strShopItemCatPropXML.IndexOf("<ArrayOfCatprop>"), strShopItemCatPropXML.LastIndexOf("</ArrayOfCatprop>") - strShopItemCatPropXML.IndexOf("<ArrayOfCatprop>") + "</ArrayOfCatprop>".Length);
                    strShopItemPropXML = strShopItemPropXML.Substring(strShopItemPropXML.IndexOf("<ArrayOfCatprop>"), strShopItemPropXML.LastIndexOf("</ArrayOfCatprop>") - strShopItemPropXML.IndexOf("<ArrayOfCatprop>") + "</ArrayOfCatprop>".Length);

                    XElement allRelatedXml = XElement.Load(new StringReader(strShopItemAllRelatedXML), LoadOptions.None);
                    XElement catPropXml = XElement.Load(new StringReader(strShopItemCatPropXML), LoadOptions.None);
                    XElement propXml = XElement.Load(new StringReader(strShopItemPropXML), LoadOptions.None);

                    // Relation entries are Type elements, while both property files list Catprop
                    // elements.
                    var TopItemRelatedNodeXEs = allRelatedXml.Element("ArrayOfType").Elements("Type");
                    var CatPropNodeXEs = catPropXml.Element("ArrayOfCatprop").Elements("Catprop");
                    var PropNodeXEs = propXml.Element("ArrayOfCatprop").Elements("Catprop");

                    // Two group joins pair each property row with every category-property row that
                    // shares its CatID and every relation row that shares its PropID. All output
                    // fields come from the first match in each group, never from the property row
                    // itself. First throws InvalidOperationException on an empty group, and
                    // because the query is deferred, that error surfaces in the foreach below.
                    var result = from r in PropNodeXEs
                                 join c in CatPropNodeXEs on r.Element("CatID").Value equals c.Element("CatID").Value into rc
                                 join s in TopItemRelatedNodeXEs on r.Element("PropID").Value equals s.Element("PropID").Value into rs
                                 select new
                                 {
                                     // SalePropID is read from the matched category-property row's
                                     // PropID, even though that join was keyed on CatID.
                                     SalePropID = rc.First().Element("PropID").Value,
                                     PropOneName = rc.First().Element("KeyOne").Value,
                                     PropOneID = rc.First().Element("KeyId1").Value,
                                     PropTwoName = rc.First().Element("KeyTwo").Value,
                                     PropTwoID = rc.First().Element("KeyId2").Value,
                                     PropThreeName = rc.First().Element("KeyThree").Value,
                                     PropThreeID = rc.First().Element("KeyId3").Value,
                                     TOPClassID = rs.First().Element("CatID").Value,
                                     Selected = false
                                 };

                    // Each property row yields at most one model; even with several matches, only
                    // the first of each group is used.
                    foreach (var node in result)
                    {
                        int SalePId = -99;
                        int iTOPClassID = -99;

                        // int.TryParse writes 0 when parsing fails, replacing the -99 start value.
                        // A SalePropID that is blank, non-numeric or literally 0 therefore fails
                        // the non-zero test below.
                        int.TryParse(node.SalePropID, out SalePId);
                        int.TryParse(node.TOPClassID, out iTOPClassID);

                        // A row is kept only when SalePId is non-zero and TOPClassID did not parse
                        // to -99.
                        if (SalePId != 0 && iTOPClassID != -99)
                        {
                            // Property names and ids are passed on as strings; only the sale
                            // property id and the class id are converted to int.
                            _ShopItemSalePropInstance.Add(new ShopItemSalePropModel(SalePId, node.PropOneName, node.PropOneID, node.PropTwoName, node.PropTwoID, node.PropThreeName, node.PropThreeID, iTOPClassID));
                        }
                    }
                }

                // The same List is handed to every caller, so an Add or Remove made by one caller
                // is seen by every later reader.
                return _ShopItemSalePropInstance;
            }
        }

        /// <summary>
        /// Cached sale property value list; null until ShopItemSalePropValueInstance is first read.
        /// </summary>
        private static List<ShopItemSalePropValueModel> _ShopItemSalePropValueInstance;

        /// <summary>
        /// 获取并实例化销售属性值
        /// </summary>
        public static List<ShopItemSalePropValueModel> ShopItemSalePropValueInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_ShopItemSalePropValueInstance == null)
                {
                    _ShopItemSalePropValueInstance = new List<ShopItemSalePropValueModel>();

                    string[] allResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    string resourceName1 = allResourceNames.First(n => n.ToLower().IndexOf("shopitemrelateallids.xml") > -1);
                    string resourceName2 = allResourceNames.First(n => n.ToLower().IndexOf("shopitemcatprop.xml") > -1);
                    // Reads the same relation and category-property resources as
                    // ShopItemSalePropInstance, but uses the value file instead of the property
                    // file. Each getter reads and parses these files again on its own; nothing is
                    // shared between the two caches.
                    string resourceName3 = allResourceNames.First(n => n.ToLower().IndexOf("shopitempropvalue.xml") > -1);
                    var assembly = typeof(StaticFieldsFactory).Assembly;
                    Stream resourceStream = assembly.GetManifestResourceStream(resourceName1);
                    Stream resourceStream2 = assembly.GetManifestResourceStream(resourceName2);
                    Stream resourceStream3 = assembly.GetManifestResourceStream(resourceName3);
                    string strShopItemAllRelatedXML = string.Empty;
                    string strShopItemCatPropXML = string.Empty;
                    string strShopItemPropValueXML = string.Empty;
                    using (StreamReader reader = new StreamReader(resourceStream))
                    {
                        strShopItemAllRelatedXML = reader.ReadToEnd();
                    }
                    using (StreamReader reader = new StreamReader(resourceStream2))
                    {
                        strShopItemCatPropXML = reader.ReadToEnd();
                    }
                    using (StreamReader reader = new StreamReader(resourceStream3))
                    {
                        strShopItemPropValueXML = reader.ReadToEnd();
                    }
                    strShopItemAllRelatedXML = strShopItemAllRelatedXML.Substring(strShopItemAllRelatedXML.IndexOf("<ArrayOfType>"), strShopItemAllRelatedXML.LastIndexOf("</ArrayOfType>") - strShopItemAllRelatedXML.IndexOf("<ArrayOfType>") + "</ArrayOfType>".Length);
                    strShopItemCatPropXML = strShopItemCatPropXML.Substring(strShopItemCatPropXML.IndexOf("<ArrayOfCatprop>"), strShopItemCatPropXML.LastIndexOf("</ArrayOfCatprop>") - strShopItemCatPropXML.IndexOf("<ArrayOfCatprop>") + "</ArrayOfCatprop>".Length);
                    // The value file is trimmed to ArrayOfCatprop, just like the property file.
                    strShopItemPropValueXML = strShopItemPropValueXML.Substring(strShopItemPropValueXML.IndexOf("<ArrayOfCatprop>"), strShopItemPropValueXML.LastIndexOf("</ArrayOfCatprop>") - strShopItemPropValueXML.IndexOf("<ArrayOfCatprop>") + "</ArrayOfCatprop>".Length);

                    XElement allRelatedXml = XElement.Load(new StringReader(strShopItemAllRelatedXML), LoadOptions.None);
                    XElement catPropXml = XElement.Load(new StringReader(strShopItemCatPropXML), LoadOptions.None);
                    XElement propValueXml = XElement.Load(new StringReader(strShopItemPropValueXML), LoadOptions.None);

                    var TopItemRelatedNodeXEs = allRelatedXml.Element("ArrayOfType").Elements("Type");
                    var CatPropNodeXEs = catPropXml.Element("ArrayOfCatprop").Elements("Catprop");
                    var PropValueNodeXEs = propValueXml.Element("ArrayOfCatprop").Elements("Catprop");

                    // Pairs each value row with category-property rows by CatID, and with relation
                    // rows whose ValueID equals the value row's KeyId1. Fields come from the first
                    // element of each group, and an empty group makes First throw once the foreach
                    // runs the query.
                    var result = from r in PropValueNodeXEs
                                 join value in CatPropNodeXEs on r.Element("CatID").Value equals value.Element("CatID").Value into rvalue
                                 join name in TopItemRelatedNodeXEs on r.Element("KeyId1").Value equals name.Element("ValueID").Value into rname
                                 select new
                                 {
                                     // ValueID, PropName and KeyId2 come from the
                                     // category-property match, while PropID and KeyOne come from
                                     // the relation match.
                                     ValueID = rvalue.First().Element("ValueID").Value,
                                     ValueName = rvalue.First().Element("PropName").Value,
                                     PropValueVID = rvalue.First().Element("KeyId2").Value,
                                     PropNamePID = rname.First().Element("PropID").Value,
                                     PropName = rname.First().Element("KeyOne").Value,
                                     Selected = false
                                 };

                    foreach (var node in result)
                    {
                        int VID = -99;
                        int NamePID = -99;

                        // TryParse leaves 0 on failure, so an unparseable or zero ValueID drops
                        // the row. NamePID is parsed only for the filter; the model receives the
                        // original PropNamePID string.
                        int.TryParse(node.ValueID, out VID);
                        int.TryParse(node.PropNamePID, out NamePID);

                        if (VID != 0 && NamePID != -99)
                            _ShopItemSalePropValueInstance.Add(new ShopItemSalePropValueModel(VID, node.ValueName, node.PropValueVID, node.PropNamePID, node.PropName));
                    }
                }

                return _ShopItemSalePropValueInstance;
            }
        }
        #endregion 店铺商品类目，属性，销售属性等实例化
        #region 运费模板区域选择信息实例化

        /// <summary>
        /// Cached freight template area set; null until TemplateAreaSelectedInstance is first read.
        /// </summary>
        private static TemplateAreaDataSet _TemplateAreaSelectedInstance;

        /// <summary>
        /// Builds a two-level province and city set with zip codes from the resource matching
        /// templateareaselected.xml.
        /// </summary>
        public static TemplateAreaDataSet TemplateAreaSelectedInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_TemplateAreaSelectedInstance == null)
                {
                    _TemplateAreaSelectedInstance = new TemplateAreaDataSet();


                    string[] allResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    string resourceName = allResourceNames.First(n => n.ToLower().IndexOf("templateareaselected.xml") > -1);
                    var assembly = typeof(StaticFieldsFactory).Assembly;
                    Stream resourceStream = assembly.GetManifestResourceStream(resourceName);
                    string strTemplateAreaSelected = string.Empty;
                    using (StreamReader reader = new StreamReader(resourceStream))
                    {
                        strTemplateAreaSelected = reader.ReadToEnd();
                    }

                    // The text is trimmed to the outermost ArrayOfProvince, which must contain a
                    // nested ArrayOfProvince and an ArrayOfCity. Here City is capitalised, unlike
                    // the lower-case city in the region resource.
                    strTemplateAreaSelected = strTemplateAreaSelected.Substring(strTemplateAreaSelected.IndexOf("<ArrayOfProvince>"), strTemplateAreaSelected.LastIndexOf("</ArrayOfProvince>") - strTemplateAreaSelected.IndexOf("<ArrayOfProvince>") + "</ArrayOfProvince>".Length);
                    var xml = XElement.Load(new StringReader(strTemplateAreaSelected), LoadOptions.None);
                    var provinceDatas = xml.Element("ArrayOfProvince").Elements("Province");
                    var cityDatas = xml.Element("ArrayOfCity").Elements("City");
                    // Unlike the region tree, this set has no default % row; each province scans
                    // every city for a Pid equal to its AreaID.
                    foreach (XElement province in provinceDatas)
                    {
                        // A Province needs AreaID, Name and Zip children; if any is missing,
                        // .Value throws.
                        TemplateAreaDataSet.ProvincesRow provinceRow = _TemplateAreaSelectedInstance.Provinces.AddProvincesRow(province.Element("AreaID").Value, province.Element("Name").Value, province.Element("Zip").Value);
                        var citiesIterator = from c in cityDatas
                                             where c.Element("Pid").Value == province.Element("AreaID").Value
                                             select c;
                        foreach (XElement city in citiesIterator)
                        {
                            // Cities carry their own Zip value and link to the province row
                            // created just above.
                            _TemplateAreaSelectedInstance.Cities.AddCitiesRow(city.Element("AreaID").Value, city.Element("Name").Value, city.Element("Zip").Value, provinceRow);
                        }
                    }
                }
                return _TemplateAreaSelectedInstance;
            }
        }

        /// <summary>
        /// Cached district list; null until DistrictModelInstance is first read.
        /// </summary>
        private static List<DistrictModel> _DistrictModelInstance;

        /// <summary>
        /// Builds a flat list of districts from the resource matching districlist.xml; no Pid is
        /// read, so the entries carry no link to a city.
        /// </summary>
        public static List<DistrictModel> DistrictModelInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_DistrictModelInstance == null)
                {
                    _DistrictModelInstance = new List<DistrictModel>();

                    string[] allResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    string resourceName = allResourceNames.First(n => n.ToLower().IndexOf("districlist.xml") > -1);
                    var assembly = typeof(StaticFieldsFactory).Assembly;
                    Stream resourceStream = assembly.GetManifestResourceStream(resourceName);
                    string strDistricList = string.Empty;
                    using (StreamReader reader = new StreamReader(resourceStream))
                    {
                        strDistricList = reader.ReadToEnd();
                    }
                    // The text is trimmed to the outermost ArrayOfDistrict, which must itself
                    // contain an ArrayOfDistrict child holding the District elements.
                    strDistricList = strDistricList.Substring(strDistricList.IndexOf("<ArrayOfDistrict>"), strDistricList.LastIndexOf("</ArrayOfDistrict>") - strDistricList.IndexOf("<ArrayOfDistrict>") + "</ArrayOfDistrict>".Length);

                    var xml = XElement.Load(new StringReader(strDistricList), LoadOptions.None);
                    var districs = xml.Element("ArrayOfDistrict").Elements("District");

                    // Projects each District to its AreaID, Name and Zip strings; a District
                    // lacking any of these throws at .Value when the foreach runs the query.
                    var district = from d in districs
                                   select new
                                   {
                                       AreaID = d.Element("AreaID").Value,
                                       Name = d.Element("Name").Value,
                                       Zip = d.Element("Zip").Value
                                   };
                    foreach (var d in district)
                    {
                        // List order follows the document order of the District elements.
                        _DistrictModelInstance.Add(new DistrictModel() { AreaId = d.AreaID, Name = d.Name, Zip = d.Zip });
                    }
                }
                // Callers share this one list, so any change one of them makes is visible to all
                // of them.
                return _DistrictModelInstance;
            }
        }
        #endregion 运费模板区域选择信息实例化
        /// <summary>
        /// 从xml文档中读取省份
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ReadProvince()
        {
            // Not cached: every call reads and parses the resource matching teststrlistxml.xml and
            // builds a new DataTable.
            string[] allResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            string resourceName = allResourceNames.First(n => n.ToLower().IndexOf("teststrlistxml.xml") > -1);
            XmlDocument doc = new XmlDocument();
            var assembly = typeof(StaticFieldsFactory).Assembly;
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                doc.Load(stream);

            // /root/province selects province elements directly under a root element named root;
            // any other layout yields an empty list and a table holding only the placeholder row.
            XmlNodeList nodeList = doc.SelectNodes("/root/province");
            DataTable tableProvince = new DataTable();
            tableProvince.Columns.AddRange(new DataColumn[]{
            new DataColumn("provinceid", typeof(string)),
            new DataColumn("province", typeof(string))
            });
            // The first row is a placeholder; the int 0 is converted to the string column type and
            // stored as "0".
            tableProvince.Rows.Add(0, "--请选择--");
            string proId;
            string proName;
            foreach (XmlNode node in nodeList)
            {
                // Both attributes must exist on every node; a missing one makes the indexer return
                // null, and .Value then throws.
                proId = node.Attributes["proId"].Value;
                proName = node.Attributes["province"].Value;
                tableProvince.Rows.Add(proId, proName);
            }
            return tableProvince;
        }

        /// <summary>
        /// 根据省份id从xml文档中读取城市数据
        /// </summary>
        /// <param name="proId">省份id</param>
        /// <returns>城市编号、城市名称数据集</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ReadCityByProvinceId(string proId)
        {
            // Reloads the resource matching chinacitiesxml.xml on every call.
            string[] allResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            string resourceName = allResourceNames.First(n => n.ToLower().IndexOf("chinacitiesxml.xml") > -1);
            XmlDocument doc = new XmlDocument();
            var assembly = typeof(StaticFieldsFactory).Assembly;
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                doc.Load(stream);

            // SelectSingleNode("provinces") finds the root element only if it is named provinces.
            // Its child nodes are cast to XmlElement below, so a comment or text node among them
            // throws InvalidCastException.
            XmlNodeList nodeList = doc.SelectSingleNode("provinces").ChildNodes;
            DataTable tableCity = new DataTable();
            tableCity.Columns.AddRange(new DataColumn[] { new DataColumn("cityid", typeof(string)), new DataColumn("cityName", typeof(string)) });
            XmlElement provinceRoot;
            XmlNodeList nodeCityList;
            string cityId;
            string cityName;
            // Only the literal "-1" adds the placeholder row; a null proId throws at this Equals
            // call.
            if (proId.Equals("-1"))
            {
                tableCity.Rows.Add(0, "--请选择--");
            }
            foreach (XmlNode node in nodeList)
            {
                provinceRoot = (XmlElement)node;
                // GetAttribute returns an empty string when proId is absent, so such provinces
                // never match a non-empty id. Every province is checked, so duplicate proId values
                // would merge their cities into one table.
                if (provinceRoot.GetAttribute("proId").ToString() == proId)
                {
                    // Only cityname children directly under the province are read, and each needs
                    // cityId and cityName attributes.
                    nodeCityList = provinceRoot.SelectNodes("cityname");
                    foreach (XmlNode cityNode in nodeCityList)
                    {
                        cityId = cityNode.Attributes["cityId"].Value;
                        cityName = cityNode.Attributes["cityName"].Value;
                        tableCity.Rows.Add(cityId, cityName);
                    }
                }
            }
            // An unknown proId other than "-1" gives a table with both columns and no rows.
            return tableCity;
        }
        /// <summary>
        /// 根据城市获取areaid
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long getAreaIdByCity(string city)
        {
            // Zero is returned when no province matches, or when the first matching province has
            // an empty AreaId.
            long AreaId = 0;
            string[] allResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            // Reads the same resource as ReadCityByProvinceId, again on every call.
            string resourceName = allResourceNames.First(n => n.ToLower().IndexOf("chinacitiesxml.xml") > -1);
            XmlDocument doc = new XmlDocument();
            var assembly = typeof(StaticFieldsFactory).Assembly;
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                doc.Load(stream);
            XmlNodeList nodeList = doc.SelectSingleNode("provinces").ChildNodes;
            XmlElement provinceRoot;
            string AreaIdStr;
            foreach (XmlNode node in nodeList)
            {
                provinceRoot = (XmlElement)node;
                // provinceRoot["cityname"] is only the first cityname child, and its InnerText is
                // checked with an ordinal substring Contains. A partial name can therefore match,
                // and an empty city matches the first province. A province without a cityname
                // child throws NullReferenceException.
                if (provinceRoot["cityname"].InnerText.Contains(city))
                {
                    AreaIdStr = provinceRoot["AreaId"].InnerText;
                    if (!string.IsNullOrEmpty(AreaIdStr))
                    {
                        // The last character of AreaId is replaced with 0 before parsing: "123456"
                        // becomes "123450" and parses to 123450, and a one-character value such as
                        // "7" becomes 0. Non-digit text makes long.Parse throw FormatException.
                        AreaId = long.Parse(AreaIdStr.Substring(0, AreaIdStr.Length - 1) + "0");
                    }
                    // The loop stops at the first matching province even when its AreaId was
                    // empty, so later provinces are never tried.
                    break;
                }
            }
            return AreaId;
        }
        /// <summary>
        /// 从嵌入的XML设置中读取指定节点的属性值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAttribute(string xpath, string attributeName)
        {
            // Reads the resource matching editorsetting.xml afresh on every call.
            string[] allResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            string resourceName = allResourceNames.First(n => n.ToLower().IndexOf("editorsetting.xml") > -1);
            XmlDocument doc = new XmlDocument();
            var assembly = typeof(StaticFieldsFactory).Assembly;
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                doc.Load(stream);
            if (doc == null)
                return null;

            string value = string.Empty;
            // xpath is evaluated against the whole document; an invalid expression throws
            // XPathException, and when several nodes match, only the first is used.
            XmlNode node_attr = doc.SelectSingleNode(xpath);
            if (node_attr != null && node_attr.Attributes[attributeName] != null)
            {
                value = node_attr.Attributes[attributeName].Value;
            }
            // Returns the attribute text, or an empty string when the node or the attribute is
            // missing, so callers cannot tell those cases apart from an attribute that is set to
            // empty.
            return value;
        }
    }

}
