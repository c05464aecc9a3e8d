using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.shop;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.parser;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.utils;
using Xunit;

namespace Service.Tests
{
    /// <summary>
    /// Records end and failure events of the TRADE modules, each under its module name.
    /// </summary>
    public class MireVoHandler : Recorder
    {
        public static readonly MireVoHandler Instance = new MireVoHandler();

        [BusinessEventHandler("TRADE", "GETWARESTRADEADD", typeof(BusinessModuleExecutedEventArgs), "")] public void A1(object s, BusinessModuleExecutedEventArgs e) { Record("GETWARESTRADEADD", e); }
        [BusinessEventHandler("TRADE", "GETWARESTRADEADD", typeof(BusinessExceptionEventArgs), "")] public void A2(object s, BusinessExceptionEventArgs e) { Record("GETWARESTRADEADD", e); }
        [BusinessEventHandler("TRADE", "ITEMQUERYBYTID", typeof(BusinessModuleExecutedEventArgs), "")] public void B1(object s, BusinessModuleExecutedEventArgs e) { Record("ITEMQUERYBYTID", e); }
        [BusinessEventHandler("TRADE", "ITEMQUERYBYTID", typeof(BusinessExceptionEventArgs), "")] public void B2(object s, BusinessExceptionEventArgs e) { Record("ITEMQUERYBYTID", e); }
        [BusinessEventHandler("TRADE", "TRADEAGREE", typeof(BusinessModuleExecutedEventArgs), "")] public void C1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADEAGREE", e); }
        [BusinessEventHandler("TRADE", "TRADEAGREE", typeof(BusinessExceptionEventArgs), "")] public void C2(object s, BusinessExceptionEventArgs e) { Record("TRADEAGREE", e); }
        [BusinessEventHandler("TRADE", "TRADETEMPLATEGET", typeof(BusinessModuleExecutedEventArgs), "")] public void D1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADETEMPLATEGET", e); }
        [BusinessEventHandler("TRADE", "TRADETEMPLATEGET", typeof(BusinessExceptionEventArgs), "")] public void D2(object s, BusinessExceptionEventArgs e) { Record("TRADETEMPLATEGET", e); }
    }

    [Collection("Engine")]
    public class MireVoTests
    {
        private readonly MireVoHandler handler = MireVoHandler.Instance;
        private readonly EngineFixture fixture;

        public MireVoTests(EngineFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Parameters for GETWARESTRADEADD; only waresid varies between tests: a 14-character id
        /// passes, "W1" fails the length check.
        /// </summary>
        private static Dictionary<string, object> TradeAdd(string waresId)
        {
            return new Dictionary<string, object>
            {
                { "waresid", waresId }, { "bcontact", "qq 10001" }, { "postway", 0 }, { "num", 3 }, { "propnames", "颜色:黑色" },
                { "receiver_name", "张三" }, { "receiver_address", "南山区示例路1号" }, { "receiver_mobile", "13800000000" },
                { "receiver_state", "广东省" }, { "receiver_city", "深圳市" }
            };
        }

        [Fact]
        public void TradeAddPostsTheOrderAndReportsTheAmount()
        {
            var executed = handler.Executed("TRADE", "GETWARESTRADEADD", TradeAdd("W2015021000001"));

            Assert.Equal(BusinessModuleExecuteResult.SUCCESS, executed.Result);
            // status comes back as an int, amount as a string.
            Assert.Equal(1, executed.Results["status"]);
            Assert.Equal("3", executed.Results["amount"]);
            // Received holds every call since the fixture started, so the latest post to the
            // method is taken.
            var posted = fixture.MireVo.Received.FindLast(r => r.Key == "cn.fennonex.api.tradeadd").Value;
            // The token posted is the one the logon stored in the engine's context.
            Assert.Equal(BusinessEngine.Default.CurrentContext.Token, posted["token"]);
            // Text values are posted through MireVoWebUtils.EncodeParameter, not raw.
            Assert.Equal(MireVoWebUtils.EncodeParameter("张三"), posted["receiver_name"]);
        }

        [Fact]
        public void ItemQueryByTidReportsOneEntryPerTidOrTheUnknownOrder()
        {
            fixture.MireVo.Orders["1001"] = new Dictionary<string, string> { { "isordered", "1" }, { "orderstatus", "2" }, { "OrderId", "O1001" } };
            fixture.MireVo.Orders["1002"] = new Dictionary<string, string> { { "isordered", "0" }, { "orderstatus", "" }, { "OrderId", "" } };
            // outer_ids carries one id with a trailing comma; it goes to the first tid.
            Func<string, Dictionary<string, object>> query = tids => new Dictionary<string, object> { { "tids", tids }, { "outer_ids", "W1," }, { "num_iids", "" } };

            var list = (ObservableCollection<Tid_numidEntities>)handler.Executed("TRADE", "ITEMQUERYBYTID", query("1001,1002")).Results["orderlists"];
            var unknown = handler.Executed("TRADE", "ITEMQUERYBYTID", query("1001,1999"));

            Assert.Equal(new[] { "1001", "W1", "1", "2", "O1001" }, new[] { list[0].Tid, list[0].WaresId, list[0].JpayOrderid, list[0].JpayOrderStatus, list[0].OrderId });
            // The unordered tid reports "0" in both other fields read.
            Assert.Equal(new[] { "1002", "0", "0" }, new[] { list[1].Tid, list[1].Waresid, list[1].JpayOrderid });
            Assert.Equal(BusinessModuleExecuteResult.ERROR_STATUS, unknown.Result);
            Assert.Empty(unknown.Results);
        }

        [Fact]
        public void TradeAgreeSendsTheCallersUserAndToken()
        {
            var context = BusinessEngine.Default.CurrentContext;
            // userid and token are passed in explicitly, taken from the logon context.
            var parameters = new Dictionary<string, object> { { "userid", context.UserId }, { "token", context.Token }, { "orderid", "O1001" }, { "paypass", "123456" } };

            var executed = handler.Executed("TRADE", "TRADEAGREE", parameters);

            Assert.Equal(BusinessModuleExecuteResult.SUCCESS, executed.Result);
            var posted = fixture.MireVo.Received.FindLast(r => r.Key == "cn.fennonex.api.tradagree").Value;
            // The paypass is not posted as given: the test pins the exact string sent for
            // "123456".
            Assert.Equal(new[] { context.UserId, context.Token, "O1001", "49BA59ABBE56E057" }, new[] { posted["userid"], posted["token"], posted["orderid"], posted["paypass"] });
        }

        [Fact]
        public void TradeTemplateGetReportsTheUsersTemplateOrTheUnknownUser()
        {
            string userId = BusinessEngine.Default.CurrentContext.UserId;
            fixture.MireVo.Templates[userId] = new Dictionary<string, string> { { "temp_id", "T9" }, { "temp_name", "%E5%8C%85%E9%82%AE" }, { "temp_valuation", "1" }, { "temp_source", "" } };
            fixture.MireVo.TemplateFees[userId] = new List<Dictionary<string, string>>
            {
                new Dictionary<string, string> { { "service_type", "ems" }, { "destination", "440000" }, { "start_fee", "12" }, { "start_standard", "1" }, { "add_fee", "6" }, { "add_standard", "2" } }
            };

            var results = handler.Executed("TRADE", "TRADETEMPLATEGET", new Dictionary<string, object>()).Results;
            // Removing only the template makes the next run report the user as unknown.
            fixture.MireVo.Templates.Remove(userId);
            var unknown = handler.Executed("TRADE", "TRADETEMPLATEGET", new Dictionary<string, object>());

            Assert.Equal(new object[] { "T9", "包邮", 1 }, new[] { results["temp_id"], results["temp_name"], results["temp_valuation"] });
            var fee = Assert.Single((ObservableCollection<TemplateInfo>)results["templateinfolists"]);
            // The fee strings come back typed: "12" as 12.0 and "1" as 1.
            Assert.Equal(new object[] { "ems", "440000", 12.0, 1, 6.0, 2 }, new object[] { fee.Service_type, fee.Destination, fee.Staret_fee, fee.StartStandard, fee.Add_fee, fee.AddStandard });
            Assert.Equal(BusinessModuleExecuteResult.ERROR_STATUS, unknown.Result);
            // The reason text comes under KeyForResponseStatusDescription.
            Assert.Equal("无此用户编号", unknown.Results[BusinessModuleExecuteContext.KeyForResponseStatusDescription]);
        }

        [Fact]
        public void RejectedParametersArriveThroughTheExceptionEvent()
        {
            // "W1" is outside waresid's length range and outer_ids is missing; both are rejected
            // as exception events, not as results.
            var tooShort = handler.Failed("TRADE", "GETWARESTRADEADD", TradeAdd("W1"));
            var missing = handler.Failed("TRADE", "ITEMQUERYBYTID", new Dictionary<string, object> { { "tids", "1001" } });

            Assert.IsType<MireVoRequestParameterInvalidException>(tooShort.TraceException);
            Assert.StartsWith("cn.fennonex.api.tradeadd 发生异常: waresid, 发生原因: 请求 新增一笔订单 时对参数 ", tooShort.TraceDescription);
            Assert.EndsWith("具体信息为：参数的 minLength<=length<=maxLength 错误", tooShort.TraceDescription);
            Assert.StartsWith("cn.fennonex.api.itemquerybyid 发生异常: outer_ids, ", missing.TraceDescription);
            Assert.EndsWith("具体信息为：参数不允许为空值", missing.TraceDescription);
        }

        [Fact]
        public void RequestClassesSentDirectlyReturnTheirResponses()
        {
            var context = BusinessEngine.Default.CurrentContext;

            fixture.MireVo.Orders["765964571000001"] = new Dictionary<string, string> { { "orderid", "O2001" }, { "tb_status", "1" } };
            fixture.MireVo.Refunds["O2001"] = new Dictionary<string, string> { { "type", "1" }, { "amount", "12" }, { "rf_status", "7" }, { "addtime", "2014-11-24 09:49:15" } };
            // A trade is looked up by tid or by order id; the other is passed as null.
            Func<string, string, TradegetResponse> get = (tid, orderId) => new TradegetRequest { UserId = context.UserId, Token = context.Token, Tid = tid, Orderid = orderId }.Execute(new TestConfig());

            // Must run before the lookup below, which reads back the company code and out sid this
            // call sends.
            var sent = new TradesendRequest { UserId = context.UserId, Token = context.Token, Orderid = "O2001", Outsid = "SF1001", CompanyCode = "SF" }.Execute(new TestConfig());
            var trade = get(null, "O2001");
            var refunds = new TraderflistRequest { UserId = context.UserId, Token = context.Token, Orderid = "O2001" }.Execute(new TestConfig());
            var refuse = new TraderefusePublishLeaveMessageRequest { UserId = context.UserId, Token = context.Token, Type = 1, Orderid = "O1", Explain = "ok" }.Execute(new TestConfig());
            var refund = new TraderefundRequest { UserId = context.UserId, Token = context.Token, Orderid = "O2001", Paypass = "123456", Type = 0, Recstate = 1, Retstate = 0, Reason = 10, Amount = 12, Explain = "ok" }.Execute(new TestConfig());

            Assert.Equal(1, sent.Tb_status);
            Assert.Equal(new[] { "765964571000001", "O2001", "SF", "SF1001" }, new[] { trade.Tid, trade.Orderid, trade.Company_code, trade.Out_sid });
            var listed = Assert.Single(refunds.TraderfList);
            Assert.Equal(new object[] { 12.0, 7 }, new object[] { listed.Amount, listed.Rf_status });
            Assert.Equal(new[] { TradeResponseStatusCode.REQUEST_SUCCESS, TradeResponseStatusCode.REQUEST_SUCCESS }, new[] { refuse.GetStatusCode(), refund.GetStatusCode() });
            // An unknown tid comes back as a status code, not an exception.
            Assert.Equal(TradeResponseStatusCode.ORDER_NUM_NOT_EXIST, get("765964571999999", null).GetStatusCode());
        }

        [Fact]
        public void ResponseDecodesItsFieldsOnceMapsItsStatusAndRejectsAnotherRoot()
        {
            var parser = new MireVoXmlParser<TradeTemplateGetResponse, ShopResponseStatusCode>();
            // temp_name decodes once: %E5%8C%85%E9%82%AE gives 包邮 and %25A1 gives %A1, which is
            // not decoded again.
            var response = parser.Parse("<?xml version=\"1.0\"?><templatelist><status>7</status><temp_id>T1</temp_id><temp_name>%E5%8C%85%E9%82%AE%25A1</temp_name><temp_valuation>0</temp_valuation><templateinfolists /></templatelist>");

            // Read twice to show that a second read returns the same value rather than decoding
            // once more.
            Assert.Equal(new object[] { "包邮%A1", "包邮%A1" }, new[] { response.Fields["temp_name"], response.Fields["temp_name"] });
            // The status element is parsed to an int.
            Assert.Equal(7, response.StatusInformation.StatusCode);
            // A parser for templatelist throws on another root such as orderinfo.
            Assert.ThrowsAny<InvalidOperationException>(() => parser.Parse("<?xml version=\"1.0\"?><orderinfo><status>1</status></orderinfo>"));
        }

        [Fact]
        public void RequestsInformationListsEveryRequestWithItsParameters()
        {
            var requests = BusinessEngine.Default.RequestsInformation;

            // Keys are upper-case method names, kept with characters such as ~.
            Assert.Contains("CN.FENNONEX.API.TRADEREFUSE~PUBLISHMSG", requests.Keys);
            var tid = requests["CN.FENNONEX.API.TRADEGET"].Value["TID"];
            // Parameter names keep their case: tid is a string of 1 to 32 characters, format {0},
            // null allowed.
            Assert.Equal(new object[] { "tid", typeof(string), 1, 32, "{0}", true }, new object[] { tid.ParamKey, tid.ParamType, tid.ParamMinLength, tid.ParamMaxLength, tid.ParamFormat, tid.AllowNull });
        }

        [Fact]
        public void QueryBuildingFollowsTheSignRules()
        {
            // Empty values are dropped, a space becomes %20 and & becomes %26: {a:"1 2", b:"",
            // c:"x&y"} gives a=1%202&c=x%26y.
            Assert.Equal("a=1%202&c=x%26y", MireVoWebUtils.BuildQuery(new Dictionary<string, string> { { "a", "1 2" }, { "b", "" }, { "c", "x&y" } }));
        }
    }
}
