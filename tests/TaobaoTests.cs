using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Material.ServiceDataContract.User;
using Top.Api;
using Top.Api.Domain;
using Xunit;

namespace Service.Tests
{
    /// <summary>
    /// Records the two TOP modules of the TRADE block. TradeHandler records the other modules of
    /// the same block.
    /// </summary>
    public class TaobaoHandler : Recorder
    {
        public static readonly TaobaoHandler Instance = new TaobaoHandler();

        [BusinessEventHandler("TRADE", "TOP_TRADE_GET", typeof(BusinessModuleExecutedEventArgs), "")] public void A1(object s, BusinessModuleExecutedEventArgs e) { Record("TOP_TRADE_GET", e); }
        [BusinessEventHandler("TRADE", "TOP_TRADE_GET", typeof(BusinessExceptionEventArgs), "")] public void A2(object s, BusinessExceptionEventArgs e) { Record("TOP_TRADE_GET", e); }
        [BusinessEventHandler("TRADE", "TOP_TRADESEND", typeof(BusinessModuleExecutedEventArgs), "")] public void B1(object s, BusinessModuleExecutedEventArgs e) { Record("TOP_TRADESEND", e); }
        [BusinessEventHandler("TRADE", "TOP_TRADESEND", typeof(BusinessExceptionEventArgs), "")] public void B2(object s, BusinessExceptionEventArgs e) { Record("TOP_TRADESEND", e); }
    }

    [Collection("Engine")]
    public class TaobaoTests
    {
        private readonly TaobaoHandler handler = TaobaoHandler.Instance;
        private readonly EngineFixture fixture;

        public TaobaoTests(EngineFixture fixture)
        {
            this.fixture = fixture;
            // xUnit builds a new class instance per test, so the trades are reseeded before each
            // one. Assigning by index overwrites any earlier entry. 7002's order status differs
            // from its trade status, which is why it is rejected below.
            DefaultTopClient.Trades[7001] = new Trade
            {
                Status = "TRADE_NO_CREATE_PAY", Orders = new List<Order> { new Order { Status = "TRADE_NO_CREATE_PAY" }, new Order { Status = "TRADE_NO_CREATE_PAY" } },
                ReceiverName = "李四", ReceiverState = "浙江省", ReceiverCity = "杭州市", ReceiverDistrict = "西湖区",
                ReceiverZip = "310000", ReceiverAddress = "文三路1号", BuyerMemo = "周末送", ReceiverMobile = "13900000000"
            };
            DefaultTopClient.Trades[7002] = new Trade { Status = "TRADE_NO_CREATE_PAY", Orders = new List<Order> { new Order { Status = "WAIT_SELLER_SEND_GOODS" } } };
        }

        private static Dictionary<string, object> TradeGet(long tid)
        {
            // TRADE_ID is passed as a long here, while TOP_TRADESEND takes its tid as a string.
            return new Dictionary<string, object> { { GlobalParameters.TRADE_ID, tid }, { GlobalParameters.TAOBAO_SESSION, "session-1" } };
        }

        [Fact]
        public void TradeGetReportsTheReceiverOfTheSeededTradeOrThePlatformsMessage()
        {
            var query = new Dictionary<string, object> { { "UserQueryRequest", new QueryUserInfoRequest() } };
            fixture.WebService.Users[EngineFixture.UserName].TaobaoName = "tb-seller";
            try
            {
                UserHandler.Instance.Executed("UserBlock", "QUERYINFO", query);
                var found = handler.Executed("TRADE", "TOP_TRADE_GET", TradeGet(7001));
                var missing = handler.Executed("TRADE", "TOP_TRADE_GET", TradeGet(7999));
                var paid = handler.Executed("TRADE", "TOP_TRADE_GET", TradeGet(7002));

                var item = (TOPSimpleTradeItem)found.Results[GlobalParameters.QUERY_TRADE_RESULT];
                Assert.Equal(BusinessModuleExecuteResult.SUCCESS, found.Result);
                // Address joins state, city, district and street with no separator: 浙江省 + 杭州市 +
                // 西湖区 + 文三路1号. Telphone comes from ReceiverMobile.
                Assert.Equal(new[] { "李四", "浙江省杭州市西湖区文三路1号", "310000", "周末送", "13900000000" }, new[] { item.Consignee, item.Address, item.Zip, item.BuyerMemo, item.Telphone });
                Assert.Equal(BusinessModuleExecuteResult.ERROR_STATUS, missing.Result);
                Assert.Equal("交易不存在: 7999", missing.Results[GlobalParameters.QUERY_TRADE_TAOBAO_MSG]);
                // The platform's error code is reported as a string.
                Assert.Equal("15", missing.Results[GlobalParameters.QUERY_TRADE_TAOBAO_CODE]);
                Assert.Equal(BusinessModuleExecuteResult.ERROR_STATUS, paid.Result);
                Assert.Equal("订单状态需为 “等待付款”", paid.Results[GlobalParameters.QUERY_TRADE_TAOBAO_MSG]);
            }
            finally
            {
                // Clears the binding and re-queries so later tests see an unbound user.
                // TradeGetIsRefusedWithoutTheTaobaoBinding depends on this reset.
                fixture.WebService.Users[EngineFixture.UserName].TaobaoName = "";
                UserHandler.Instance.Executed("UserBlock", "QUERYINFO", query);
            }
        }

        [Fact]
        public void TradeGetIsRefusedWithoutTheTaobaoBinding()
        {
            Assert.Contains("TRADE(TOP_TRADE_GET)已经受限于用户权限", handler.Refused("TRADE", "TOP_TRADE_GET", TradeGet(7001)).TraceDescription);
        }

        [Fact]
        public void TradeSendAddsTheMissingSellerAddressThenShips()
        {
            // Starting with no seller addresses forces TOP_TRADESEND to add one before shipping.
            DefaultTopClient.Addresses.Clear();
            Func<string, Dictionary<string, object>> send = tid => new Dictionary<string, object> { { "tid", tid }, { "companyCode", "SF" }, { "outSid", "SF1001" }, { "session", "session-1" } };

            var shipped = handler.Executed("TRADE", "TOP_TRADESEND", send("7001")).Results;
            var unknown = handler.Executed("TRADE", "TOP_TRADESEND", send("7999")).Results;

            Assert.Equal(true, shipped["IS_SUCCESS"]);
            // Exactly one address exists after both sends, so the second send does not add
            // another.
            Assert.Equal("张三", Assert.Single(DefaultTopClient.Addresses).ContactName);
            Assert.Equal(false, unknown["IS_SUCCESS"]);
            Assert.Equal("交易不存在: 7999", unknown["MESSAGE"]);
        }

        [Fact]
        public void CallbackUrlIsVerifiedAndItsParametersDecoded()
        {
            // top_parameters is the Base64 of a UTF-8 query string whose values are URL-escaped.
            string parameters = Convert.ToBase64String(Encoding.UTF8.GetBytes("visitor_id=1001&visitor_nick=" + Uri.EscapeDataString("卖家一号") + "&ts=1"));
            string sign;
            using (MD5 md5 = MD5.Create())
            {
                // The sign is Base64(MD5("12345" + parameters + "session-1" +
                // "fenxiaoImpositionRequest")). Changing the concatenation order breaks
                // validation.
                sign = Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes("12345" + parameters + "session-1" + "fenxiaoImpositionRequest")));
            }
            // Base64 can contain '+', '/' and '=', so both parameters and sign are escaped before
            // going into the URL.
            string url = "http://127.0.0.1/callback?top_appkey=12345&top_parameters=" + Uri.EscapeDataString(parameters) + "&top_session=session-1&top_sign=";

            Assert.True(MireVoWebUtils.ValidateFallbackUrl(new Uri(url + Uri.EscapeDataString(sign))));
            Assert.False(MireVoWebUtils.ValidateFallbackUrl(new Uri(url + "AAAA")));
            var decoded = MireVoWebUtils.DecodeTopParameters(new Uri(url + Uri.EscapeDataString(sign)));
            Assert.Equal(new[] { "1001", "卖家一号", "1" }, new[] { decoded["visitor_id"], decoded["visitor_nick"], decoded["ts"] });
        }

        [Fact]
        public void TopDictionaryFormatsValuesAndDropsEmptyOnes()
        {
            var dictionary = new TopDictionary();
            // The object casts pick the object overload. DateTime becomes "yyyy-MM-dd HH:mm:ss",
            // bool becomes lowercase "true", and the null and empty values are dropped.
            dictionary.Add("start", (object)new DateTime(2015, 2, 9, 18, 9, 46));
            dictionary.Add("def", (object)true);
            dictionary.Add("tid", (object)7001L);
            dictionary.Add("memo", (object)null);
            dictionary.Add("nick", "");

            Assert.Equal(new Dictionary<string, string> { { "start", "2015-02-09 18:09:46" }, { "def", "true" }, { "tid", "7001" } }, dictionary);
        }
    }
}
