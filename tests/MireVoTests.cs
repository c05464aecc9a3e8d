using System.Collections.Generic;
using System.Collections.ObjectModel;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.shop;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.utils;
using Xunit;

namespace Service.Tests
{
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
            Assert.Equal(1, executed.Results["status"]);
            Assert.Equal("3", executed.Results["amount"]);
            var posted = fixture.MireVo.Received.FindLast(r => r.Key == "cn.fennonex.api.tradeadd").Value;
            Assert.Equal(BusinessEngine.Default.CurrentContext.Token, posted["token"]);
            Assert.Equal(MireVoWebUtils.EncodeParameter("张三"), posted["receiver_name"]);
        }

        [Fact]
        public void ItemQueryByTidReportsOneEntryPerTid()
        {
            var parameters = new Dictionary<string, object> { { "tids", "1001,1002" }, { "outer_ids", "W1," }, { "num_iids", "" } };

            var list = (ObservableCollection<Tid_numidEntities>)handler.Executed("TRADE", "ITEMQUERYBYTID", parameters).Results["orderlists"];

            Assert.Equal(new[] { "1001", "1002" }, new[] { list[0].Tid, list[1].Tid });
            Assert.Equal("W1", list[0].WaresId);
            Assert.Equal("0", list[1].Waresid);
        }

        [Fact]
        public void TradeAgreeSendsTheCallersUserAndToken()
        {
            var context = BusinessEngine.Default.CurrentContext;
            var parameters = new Dictionary<string, object> { { "userid", context.UserId }, { "token", context.Token }, { "orderid", "O1001" }, { "paypass", "123456" } };

            var executed = handler.Executed("TRADE", "TRADEAGREE", parameters);

            Assert.Equal(BusinessModuleExecuteResult.SUCCESS, executed.Result);
            Assert.Equal(1, executed.Results["status"]);
        }

        [Fact]
        public void TradeTemplateGetReportsTheUsersTemplate()
        {
            string userId = BusinessEngine.Default.CurrentContext.UserId;

            var results = handler.Executed("TRADE", "TRADETEMPLATEGET", new Dictionary<string, object>()).Results;

            Assert.Equal("T" + userId, results["temp_id"]);
            Assert.Equal("模板" + userId, results["temp_name"]);
            Assert.Equal(0, results["temp_valuation"]);
            Assert.Equal(10.0, Assert.Single((ObservableCollection<TemplateInfo>)results["templateinfolists"]).Staret_fee);
        }

        [Fact]
        public void RejectedParametersArriveThroughTheExceptionEvent()
        {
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

            var trade = new TradegetRequest { UserId = context.UserId, Token = context.Token, Tid = "765964571000001" }.Execute(new TestConfig());
            var refuse = new TraderefusePublishLeaveMessageRequest { UserId = context.UserId, Token = context.Token, Type = 1, Orderid = "O1", Explain = "ok" }.Execute(new TestConfig());

            Assert.Equal("765964571000001", trade.Tid);
            Assert.Equal("", trade.Orderid);
            Assert.Equal(TradeResponseStatusCode.REQUEST_SUCCESS, refuse.GetStatusCode());
        }

        [Fact]
        public void RequestsInformationListsEveryRequestWithItsParameters()
        {
            var requests = BusinessEngine.Default.RequestsInformation;

            Assert.Equal(17, requests.Count);
            Assert.Contains("CN.FENNONEX.API.TRADEREFUSE~PUBLISHMSG", requests.Keys);
            var tid = requests["CN.FENNONEX.API.TRADEGET"].Value["TID"];
            Assert.Equal(new object[] { "tid", typeof(string), 1, 32, "{0}", true }, new object[] { tid.ParamKey, tid.ParamType, tid.ParamMinLength, tid.ParamMaxLength, tid.ParamFormat, tid.AllowNull });
        }

        [Fact]
        public void QueryBuildingAndMd5FollowTheSignRules()
        {
            Assert.Equal("a=1%202&c=x%26y", MireVoWebUtils.BuildQuery(new Dictionary<string, string> { { "a", "1 2" }, { "b", "" }, { "c", "x&y" } }));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MireVoWebUtils.GetMD5("abc", "utf-8"));
        }
    }
}
