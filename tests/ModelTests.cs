using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using cn.fennonex;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.model.activecode;
using cn.fennonex.desktop.fenxiao.service.model.fund;
using cn.fennonex.desktop.fenxiao.service.model.shop;
using cn.fennonex.desktop.fenxiao.service.model.soft;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.parser;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using Xunit;

namespace Service.Tests
{
    /// <summary>
    /// A list item is read from a response parsed with MireVoXmlParser where a compiled response carries it (else
    /// with the XmlSerializer on the item's own root); ConvertQueryResponse gets a dictionary holding what a
    /// response's Fields hands over for those keys.
    /// </summary>
    [Collection("Engine")]
    public class ModelTests
    {
        /// <summary>
        /// The moment that both "2014-11-24 09:49:15" and the compact "20141124094915" are expected
        /// to parse to.
        /// </summary>
        private static readonly DateTime Time = new DateTime(2014, 11, 24, 9, 49, 15);

        /// <summary>
        /// The fixture is taken only so the Engine collection's setup has run; nothing here keeps
        /// it.
        /// </summary>
        public ModelTests(EngineFixture fixture)
        {
        }

        private static T Parse<T>(string xml) where T : MireVoResponse<TradeResponseStatusCode>
        {
            // The test snippets leave out the XML declaration, so it is prefixed here and the
            // parser always gets a full utf-8 document.
            T response = new MireVoXmlParser<T, TradeResponseStatusCode>().Parse("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml);
            // A status of 1 in the snippets must map to REQUEST_SUCCESS; checking it first keeps a
            // failed parse from showing up as a wrong field.
            Assert.Equal(TradeResponseStatusCode.REQUEST_SUCCESS, response.GetStatusCode());
            // Reading Fields hands the list over and URL-decodes its items, as the caller's read does.
            Assert.Contains("orderlists", response.Fields.Keys);
            return response;
        }

        private static T Item<T>(string xml) where T : IMireVoResponseListFieldItem
        {
            // The XmlSerializer keeps the fields as sent, still URL-encoded; InitFields decodes
            // them, so it must run before any field is read.
            var item = (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
            item.InitFields();
            return item;
        }

        [Fact]
        public void ContextOfTheUnpaidUserIsLoggedOnWithoutARole()
        {
            var context = BusinessEngine.Default.CurrentContext;

            // Only the role bits are compared, so other flags such as JYT may be set without
            // failing. The unpaid user is NORMAL and LOGON and none of TRIAL, SALE or SUPPLY.
            Assert.Equal(UserLevel.NORMAL | UserLevel.LOGON, context.UserLevel & (UserLevel.NORMAL | UserLevel.LOGON | UserLevel.TRIAL | UserLevel.SALE | UserLevel.SUPPLY));
            Assert.Equal("游客", context.UserTypeString);
            // JYT follows User.Jytuserid: 0 leaves it clear and 9 sets it.
            Assert.Equal((UserLevel)0, context.UserLevel & UserLevel.JYT);
            context.User.Jytuserid = 9;
            Assert.Equal(UserLevel.JYT, context.UserLevel & UserLevel.JYT);
            // The context is shared by the whole Engine collection, so the id goes back to 0 or
            // later tests would see a JYT user.
            context.User.Jytuserid = 0;
        }

        [Fact]
        public void ActiveCodeConvertsItsFields()
        {
            // Codes arrive as strings: codetype "2" is SUPPLIY, codestatus "0" is FRESH, and
            // usetime becomes ActiveDate.
            var code = ActiveCode.ConvertQueryResponse(new Dictionary<string, object> { { "activecode", "A1B2C3" }, { "codetype", "2" }, { "codestatus", "0" }, { "usemember", "" }, { "usetime", "2014-11-24 09:49:15" } });

            Assert.Equal("A1B2C3", code.CodeString);
            Assert.Equal(ActiveCodeType.SUPPLIY, code.CodeType);
            Assert.Equal("供应商激活码", code.CodeTypeInfo.Description);
            Assert.Equal(ActiveCodeStatus.FRESH, code.CodeStatus);
            Assert.Equal("激活码未被使用", code.CodeStatusInfo.Description);
            Assert.Equal(Time, code.ActiveDate);
        }

        [Fact]
        public void ShopItemConvertsItsFields()
        {
            var skus = new ObservableCollection<SkuItem> { new SkuItem { SkuPropnames = "%E7%99%BD%E8%89%B2" } };
            var templates = new ObservableCollection<TemplateItem>();
            var item = ShopItem.ConvertQueryResponse(new Dictionary<string, object>
            {
                { "waresid", "W100" }, { "tb_cid", "50000671" }, { "title", "白色T恤" }, { "num", 5 }, { "volume", 12 }, { "level", 2 },
                { "levelone", "15" }, { "leveltwo", "" }, { "levelthree", "5" }, { "inprice", 25.5 }, { "outprice", 39.0 },
                { "post_fee", "10|20" }, { "post_type", 1 }, { "province", "广东省" }, { "city", "深圳市" }, { "scontact", "zs_ww|10001" },
                { "shelves", true }, { "examine", 2 }, { "outer_id", "OUT-1" }, { "skuprops", "1627207:28320" }, { "skupropnames", "颜色分类:白色" },
                { "skulists", skus }, { "templatelists", templates }
            });

            // An empty leveltwo reads as 0. Values given as strings or as numbers land in the same
            // typed fields.
            Assert.Equal(new object[] { "W100", "50000671", "白色T恤", 5, 12, 2, 15, 0, 5, 25.5, 39.0 },
                new object[] { item.WId, item.TbCid, item.Title, item.Num, item.Volume, item.Level, item.LevelOne, item.LevelTwo, item.LevelThree, item.InPrice, item.OutPrice });
            // post_fee "10|20" splits into the express and EMS fees; with no third part, Post_Fee
            // becomes "0".
            Assert.Equal(new[] { "10", "20", "0" }, new[] { item.Express_Fee, item.Ems_Fee, item.Post_Fee });
            Assert.Equal(1, item.PostType);
            // The province and city lose their 省 and 市 suffixes, so "广东省" and "深圳市" give "广东" and
            // "深圳".
            Assert.Equal("广东深圳", item.Province + item.City);
            // scontact splits on '|', with the WangWang name first and the QQ number second.
            Assert.Equal(new[] { "zs_ww", "10001" }, new[] { item.WangWangCode, item.QQCode });
            Assert.True(item.Shelves);
            Assert.Equal(2, item.Examine);
            Assert.Equal(new[] { "OUT-1", "1627207:28320", "颜色分类:白色" }, new[] { item.Outer_Id, item.Skuprops, item.Skupropnames });
            // The sku list is kept by reference, not copied.
            Assert.Same(skus, item.SkuList);
            // Conversion leaves SkuPropnames encoded; InitFields decodes the items of the kept
            // list in place.
            item.InitFields();
            Assert.Equal("白色", item.SkuList.Single().SkuPropnames);
            Assert.Same(templates, item.TemplateList);
            // A missing desc reads as "" rather than null.
            Assert.Equal("", item.Desc);
            // An int inprice of 25 widens to 25.0, and a missing outprice reads as 0.0.
            Assert.Equal(new[] { 25.0, 0.0 }, new[] { ShopItem.ConvertQueryResponse(new Dictionary<string, object> { { "inprice", 25 } }).InPrice, ShopItem.ConvertQueryResponse(new Dictionary<string, object>()).OutPrice });
        }

        [Fact]
        public void SkuItemConvertsItsFields()
        {
            var sku = SkuItem.ConvertQueryResponse(new Dictionary<string, object> { { "sku_id", "S1" }, { "sku_featureid", "F1" }, { "sku_propnames", "颜色分类:白色" }, { "sku_num", 7 }, { "sku_inprice", 25.5 } });

            // SkuInpriceString shows two decimals, so 25.5 gives "25.50".
            Assert.Equal(new[] { "S1", "F1", "颜色分类:白色", "7", "25.50" }, new[] { sku.Sku_id, sku.SkuFeatureid, sku.SkuPropnames, sku.SkuNumString, sku.SkuInpriceString });
            Assert.Equal(7, sku.SkuNum);
            Assert.Equal(25.5, sku.SkuInprice);
            // sku_num may also come as the string "7".
            Assert.Equal(7, SkuItem.ConvertQueryResponse(new Dictionary<string, object> { { "sku_num", "7" } }).SkuNum);
        }

        [Fact]
        public void TemplateItemReadsItsValuationAndInfosAndConvertsItsFields()
        {
            // temp_name is URL-encoded, and the nested templateinfolists become TemplateInfoList.
            var item = Item<TemplateItem>("<templatelist><temp_id>T9</temp_id><temp_name>%E5%8C%85%E9%82%AE</temp_name><temp_valuation>1</temp_valuation>" +
                "<templateinfolists><templateinfolist><service_type>express</service_type><destination>440000</destination><start_fee>10</start_fee>" +
                "<start_standard>1</start_standard><add_fee>5</add_fee><add_standard>2</add_standard></templateinfolist></templateinfolists></templatelist>");

            Assert.Equal("包邮", item.TempName);
            Assert.Equal(1, item.TempValuation);
            var info = item.TemplateInfoList.Single();
            // Fees read as double and standards as int.
            Assert.Equal(new object[] { "express", "440000", 10.0, 1, 5.0, 2 }, new object[] { info.Service_type, info.Destination, info.Staret_fee, info.StartStandard, info.Add_fee, info.AddStandard });

            var converted = TemplateItem.ConvertQueryResponse(new Dictionary<string, object> { { "temp_id", "T9" }, { "temp_name", "包邮" }, { "temp_valuation", 2 }, { "templateinfolists", item.TemplateInfoList } });
            Assert.Equal(new[] { "T9", "包邮", "2" }, new[] { converted.TempId, converted.TempName, converted.TempValuationString });
            // The info list is kept by reference.
            Assert.Same(item.TemplateInfoList, converted.TemplateInfoList);
        }

        [Fact]
        public void TidNumidEntitiesReadsAnItemQueryResponseAndConvertsItsFields()
        {
            // iswares, isordered and orderstatus land in Waresid, JpayOrderid and JpayOrderStatus.
            var response = Parse<ItemQueryByidResponse>("<shopinfo><status>1</status><orderlists><orderlist><tid>T1</tid><iswares>W1</iswares><isordered>J1</isordered><orderstatus>2</orderstatus></orderlist></orderlists></shopinfo>");
            var row = response.ShopList.Single();
            Assert.Equal(new[] { "T1", "W1", "J1", "2" }, new[] { row.Tid, row.Waresid, row.JpayOrderid, row.JpayOrderStatus });

            // An empty isordered stays "".
            var converted = Tid_numidEntities.ConvertQueryResponse(new Dictionary<string, object> { { "tid", "T2" }, { "iswares", "W2" }, { "isordered", "" }, { "orderstatus", "0" } });
            Assert.Equal(new[] { "T2", "W2", "", "0" }, new[] { converted.Tid, converted.Waresid, converted.JpayOrderid, converted.JpayOrderStatus });
        }

        [Fact]
        public void TradeItemReadsASearchResponseAndConvertsItsFields()
        {
            // scontact arrives as "zs_ww%7C10001" and is decoded to "zs_ww|10001" before it is
            // split.
            var response = Parse<TradesearchResponse>("<orderinfo><status>1</status><total_results>1</total_results><orderlists><orderlist>" +
                "<orderid>O1</orderid><seller>%E5%BC%A0%E4%B8%89</seller><scontact>zs_ww%7C10001</scontact><title>%E7%99%BD%E8%89%B2T%E6%81%A4</title>" +
                "<inprice>25.5</inprice><num>2</num><postway>2</postway><postfee>10</postfee><bcontact>ls_ww</bcontact><addtime>2014-11-24 09:49:15</addtime>" +
                "<order_status>4</order_status><rfstatus>1</rfstatus></orderlist></orderlists></orderinfo>");
            var trade = response.TradeList.Single();

            // bcontact has no '|', so BuyerQQ is "".
            Assert.Equal(new[] { "O1", "张三", "白色T恤", "zs_ww", "10001", "ls_ww", "" }, new[] { trade.Orderid, trade.Seller, trade.Title, trade.SellerWangWang, trade.SellerQQ, trade.BuyerWangWang, trade.BuyerQQ });
            Assert.Equal(2, trade.PostWay);
            Assert.Equal(Time, trade.AddTime);
            // An absent dgtime reads as DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, trade.DgTime);
            // order_status 4 with rfstatus 1 gives this description.
            Assert.Equal("交易撤销,未付款", trade.StatusDesc);
            // TotalPrice is inprice × num + postfee, written without trailing zeros: 25.5 × 2 + 10
            // gives "61".
            Assert.Equal("61", trade.TotalPrice);

            var converted = TradeItem.ConvertQueryResponse(new Dictionary<string, object>
            {
                { "orderid", "O2" }, { "scontact", "zs_ww|10001" }, { "bcontact", "ls_ww|20002" }, { "num", 2 }, { "inprice", 12.5 }, { "postway", 1 }, { "postfee", 8.0 },
                { "order_status", 1 }, { "rfstatus", 0 }, { "addtime", Time }, { "dgtime", Time.AddHours(1) }, { "tradtime", Time.AddDays(1) }
            });
            // 12.5 × 2 + 8 gives "33", and postway 1 reads as "平邮".
            Assert.Equal(new[] { "O2", "20002", "33", "平邮" }, new[] { converted.Orderid, converted.BuyerQQ, converted.TotalPrice, converted.PostWayString });
            Assert.Equal(1, converted.PostWay);
            Assert.Equal(new[] { Time, Time.AddHours(1), Time.AddDays(1) }, new[] { converted.AddTime, converted.DgTime, converted.TradeTime });
            // order_status 1 with rfstatus 0 gives "交易默认".
            Assert.Equal("交易默认", converted.StatusDesc);
            // With no postfee the total is 12 × 2 = "24", and a null bcontact leaves both buyer
            // contacts "".
            var bare = TradeItem.ConvertQueryResponse(new Dictionary<string, object> { { "num", 2 }, { "inprice", 12 }, { "bcontact", null } });
            Assert.Equal(new[] { "24", "", "" }, new[] { bare.TotalPrice, bare.BuyerWangWang, bare.BuyerQQ });
            Assert.Equal(DateTime.MinValue, bare.AddTime);
        }

        [Fact]
        public void TraderfItemReadsARefundListAndConvertsItsFields()
        {
            var response = Parse<TraderflistResponse>("<orderinfo><status>1</status><orderlists><orderlist><type>1</type><seller>S1</seller><ordertype>1</ordertype>" +
                "<reason>%E8%B4%A8%E9%87%8F%E9%97%AE%E9%A2%98</reason><amount>12.5</amount><explain>%E9%80%80%E6%AC%BE</explain><rf_status>7</rf_status>" +
                "<addtime>2014-11-24 09:49:15</addtime></orderlist></orderlists></orderinfo>");
            var refund = response.TraderfList.Single();

            Assert.Equal(new object[] { 1, 1, 12.5, 7, Time }, new object[] { refund.Type, refund.Ordertype, refund.Amount, refund.Rf_status, refund.AddTime });
            Assert.Equal("质量问题", refund.Reason);
            // Description is "退款金额:¥" followed by the amount without trailing zeros: 12.5 gives
            // "12.5" and 20.0 gives "20".
            Assert.Equal("退款金额:¥12.5", refund.Description);

            var converted = TraderfItem.ConvertQueryResponse(new Dictionary<string, object>
            {
                { "type", 1 }, { "seller", "S1" }, { "ordertype", 0 }, { "reason", "质量问题" }, { "amount", 20.0 }, { "explain", "退款" }, { "rf_status", 2 }, { "addtime", Time }
            });
            Assert.Equal(new object[] { 1, "S1", 0, "质量问题", 20.0, 2, Time }, new object[] { converted.Type, converted.Seller, converted.Ordertype, converted.Reason, converted.Amount, converted.Rf_status, converted.AddTime });
            Assert.Equal("退款金额:¥20", converted.Description);
            // An int amount widens to 20.0, and a missing addtime reads as DateTime.MinValue.
            var bare = TraderfItem.ConvertQueryResponse(new Dictionary<string, object> { { "amount", 20 } });
            Assert.Equal(new object[] { 20.0, DateTime.MinValue }, new object[] { bare.Amount, bare.AddTime });
        }

        [Fact]
        public void NoticeFormatsItsContentAndTellsItsLink()
        {
            var notice = Item<Notice>("<noticelist><num>3</num><content>%E7%B3%BB%E7%BB%9F%E5%8D%87%E7%BA%A7</content><urladr>http://example.com/notice/3</urladr><hlight>true</hlight></noticelist>");

            // The content is decoded and laid out with \r\n as the number, a blank line, the
            // label, a blank line, then the text.
            Assert.Equal("序号：3\r\n\r\n内容：\r\n\r\n系统升级\r\n", notice.FormatedContent);
            Assert.True(notice.HasUrl);
            Assert.True(notice.HLight);
            // An absolute http address counts as a link, but a bare path such as "/notice/3" does
            // not.
            notice.UrlAdr = "/notice/3";
            Assert.False(notice.HasUrl);
        }

        [Fact]
        public void FundListItemReadsItsTypeAndTime()
        {
            // addtime comes in the compact yyyyMMddHHmmss form, and fundtype 7 is ACTIVE_CODE.
            var fund = Item<FundListItem>("<fundlist><sid>F1</sid><fundtype>7</fundtype><amount>-100.00</amount><addtime>20141124094915</addtime><remark>%E9%80%80%E6%AC%BE</remark></fundlist>");

            Assert.Equal(FundListType.ACTIVE_CODE, fund.FundType);
            Assert.Equal("采购激活码", fund.FundInfo.Description);
            Assert.Equal(Time, fund.AddTime);
            Assert.Equal("退款", fund.Remark);
        }

        [Fact]
        public void TOPSimpleTradeItemJoinsTheAddress()
        {
            // Address joins province, city, district and street, leaving out the postcode "518048"
            // and the phone. AddTimeString sets AddTime.
            var trade = new TOPSimpleTradeItem("李四", "广东省", "深圳市", "福田区", "518048", "深南大道1号", "", "13800000000") { AddTimeString = "2014-11-24 09:49:15" };

            Assert.Equal("广东省深圳市福田区深南大道1号", trade.Address);
            Assert.Equal(Time, trade.AddTime);
        }
    }
}
