using System;
using System.Collections.Generic;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Common.SOA.Client;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;
using StandIns;
using Xunit;

namespace Service.Tests
{
    /// <summary>
    /// Records the TRADE block's modules other than the two TOP modules.
    /// </summary>
    public class TradeHandler : Recorder
    {
        public static readonly TradeHandler Instance = new TradeHandler();

        [BusinessEventHandler("TRADE", "AgreeApplyRefund", typeof(BusinessModuleExecutedEventArgs), "")] public void A1(object s, BusinessModuleExecutedEventArgs e) { Record("AgreeApplyRefund", e); }
        [BusinessEventHandler("TRADE", "AgreeApplyRefund", typeof(BusinessExceptionEventArgs), "")] public void A2(object s, BusinessExceptionEventArgs e) { Record("AgreeApplyRefund", e); }
        [BusinessEventHandler("TRADE", "DisAgreeApplyRefund", typeof(BusinessModuleExecutedEventArgs), "")] public void B1(object s, BusinessModuleExecutedEventArgs e) { Record("DisAgreeApplyRefund", e); }
        [BusinessEventHandler("TRADE", "DisAgreeApplyRefund", typeof(BusinessExceptionEventArgs), "")] public void B2(object s, BusinessExceptionEventArgs e) { Record("DisAgreeApplyRefund", e); }
        [BusinessEventHandler("TRADE", "GETTRADERF", typeof(BusinessModuleExecutedEventArgs), "")] public void C1(object s, BusinessModuleExecutedEventArgs e) { Record("GETTRADERF", e); }
        [BusinessEventHandler("TRADE", "GETTRADERF", typeof(BusinessExceptionEventArgs), "")] public void C2(object s, BusinessExceptionEventArgs e) { Record("GETTRADERF", e); }
        [BusinessEventHandler("TRADE", "TRADEADD", typeof(BusinessModuleExecutedEventArgs), "")] public void D1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADEADD", e); }
        [BusinessEventHandler("TRADE", "TRADEADD", typeof(BusinessExceptionEventArgs), "")] public void D2(object s, BusinessExceptionEventArgs e) { Record("TRADEADD", e); }
        [BusinessEventHandler("TRADE", "TRADEFINISH", typeof(BusinessModuleExecutedEventArgs), "")] public void E1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADEFINISH", e); }
        [BusinessEventHandler("TRADE", "TRADEFINISH", typeof(BusinessExceptionEventArgs), "")] public void E2(object s, BusinessExceptionEventArgs e) { Record("TRADEFINISH", e); }
        [BusinessEventHandler("TRADE", "TRADEGET", typeof(BusinessModuleExecutedEventArgs), "")] public void F1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADEGET", e); }
        [BusinessEventHandler("TRADE", "TRADEGET", typeof(BusinessExceptionEventArgs), "")] public void F2(object s, BusinessExceptionEventArgs e) { Record("TRADEGET", e); }
        [BusinessEventHandler("TRADE", "TRADEREFUNDPUBLISH", typeof(BusinessModuleExecutedEventArgs), "")] public void G1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADEREFUNDPUBLISH", e); }
        [BusinessEventHandler("TRADE", "TRADEREFUNDPUBLISH", typeof(BusinessExceptionEventArgs), "")] public void G2(object s, BusinessExceptionEventArgs e) { Record("TRADEREFUNDPUBLISH", e); }
        [BusinessEventHandler("TRADE", "TRADEREFUNDRERUTN", typeof(BusinessModuleExecutedEventArgs), "")] public void H1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADEREFUNDRERUTN", e); }
        [BusinessEventHandler("TRADE", "TRADEREFUNDRERUTN", typeof(BusinessExceptionEventArgs), "")] public void H2(object s, BusinessExceptionEventArgs e) { Record("TRADEREFUNDRERUTN", e); }
        [BusinessEventHandler("TRADE", "TRADEREFUNDTREATY", typeof(BusinessModuleExecutedEventArgs), "")] public void I1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADEREFUNDTREATY", e); }
        [BusinessEventHandler("TRADE", "TRADEREFUNDTREATY", typeof(BusinessExceptionEventArgs), "")] public void I2(object s, BusinessExceptionEventArgs e) { Record("TRADEREFUNDTREATY", e); }
        [BusinessEventHandler("TRADE", "TRADEREFUSEPUBLISH", typeof(BusinessModuleExecutedEventArgs), "")] public void J1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADEREFUSEPUBLISH", e); }
        [BusinessEventHandler("TRADE", "TRADEREFUSEPUBLISH", typeof(BusinessExceptionEventArgs), "")] public void J2(object s, BusinessExceptionEventArgs e) { Record("TRADEREFUSEPUBLISH", e); }
        [BusinessEventHandler("TRADE", "TRADERFLIST", typeof(BusinessModuleExecutedEventArgs), "")] public void K1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADERFLIST", e); }
        [BusinessEventHandler("TRADE", "TRADERFLIST", typeof(BusinessExceptionEventArgs), "")] public void K2(object s, BusinessExceptionEventArgs e) { Record("TRADERFLIST", e); }
        [BusinessEventHandler("TRADE", "TRADESEARCH", typeof(BusinessModuleExecutedEventArgs), "")] public void L1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADESEARCH", e); }
        [BusinessEventHandler("TRADE", "TRADESEARCH", typeof(BusinessExceptionEventArgs), "")] public void L2(object s, BusinessExceptionEventArgs e) { Record("TRADESEARCH", e); }
        [BusinessEventHandler("TRADE", "TRADESEND", typeof(BusinessModuleExecutedEventArgs), "")] public void M1(object s, BusinessModuleExecutedEventArgs e) { Record("TRADESEND", e); }
        [BusinessEventHandler("TRADE", "TRADESEND", typeof(BusinessExceptionEventArgs), "")] public void M2(object s, BusinessExceptionEventArgs e) { Record("TRADESEND", e); }
    }

    [Collection("Engine")]
    public class TradeBlockTests
    {
        private readonly TradeHandler handler = TradeHandler.Instance;
        private readonly WebServiceStandIn service;

        public TradeBlockTests(EngineFixture fixture)
        {
            service = fixture.WebService;
        }

        public static IEnumerable<object[]> Modules()
        {
            // module, parameter key, request class, result key, response class, request type sent
            yield return new object[] { "AgreeApplyRefund", SOARequestParameterName.Default, typeof(AgreeApplyRefundRequest), BusinessModuleResultName.ResultEntity, typeof(AgreeApplyRefundResponse), RequestType.AgreeApplyRefund.Name };
            yield return new object[] { "DisAgreeApplyRefund", GlobalParameters.DISAGREE_APPLY_REFUND_REQUEST, typeof(DisAgreeApplyRefundRequest), GlobalParameters.DISAGREE_APPLY_REFUND, typeof(DisAgreeApplyRefundResponse), RequestType.DisAgreeApplyRefund.Name };
            // This result key comes from the string table, not a literal, so it changes if that
            // table entry changes.
            yield return new object[] { "GETTRADERF", "GetRefundInfoRequest", typeof(GetRefundInfoRequest), StringTable.Strings.Get(24374), typeof(GetRefundInfoResponse), RequestType.GetRefundInfo.Name };
            yield return new object[] { "TRADEADD", "current_request", typeof(AddOrderRequest), "orderinfo", typeof(AddOrderResponse), RequestType.AddOrder.Name };
            yield return new object[] { "TRADEFINISH", GlobalParameters.CONFIEM_ORDER_REQUEST, typeof(ReceiveAndConfirmOrderRequest), GlobalParameters.CONFIEM_ORDER, typeof(ReceiveAndConfirmOrderResponse), RequestType.ReceiveAndConfirmOrder.Name };
            yield return new object[] { "TRADEGET", "GETORDERINFO_REQUEST", typeof(GetOrderInfoRequest), "GETORDERINFO_RESPONSE", typeof(GetOrderInfoResponse), RequestType.GetOrderInfo.Name };
            // TRADEREFUNDPUBLISH and TRADEREFUSEPUBLISH both send SendMessage but read and report
            // under different keys.
            yield return new object[] { "TRADEREFUNDPUBLISH", "SendmessageRequest", typeof(SendMessageRequest), "SendMessageResponse", typeof(SendMessageResponse), RequestType.SendMessage.Name };
            yield return new object[] { "TRADEREFUNDRERUTN", GlobalParameters.RETURN_GOODS_REQUEST, typeof(ReturnGoodsRequest), GlobalParameters.RETURN_GOODS, typeof(ReturnGoodsResponse), RequestType.ReturnGoods.Name };
            yield return new object[] { "TRADEREFUNDTREATY", "passParam", typeof(ApplyRefundRequest), "agreeRefundResponse", typeof(ApplyRefundResponse), RequestType.ApplyRefund.Name };
            yield return new object[] { "TRADEREFUSEPUBLISH", "SENDMESSAGE_REQUEST", typeof(SendMessageRequest), "SENDMESSAGE_RESPONSE", typeof(SendMessageResponse), RequestType.SendMessage.Name };
            yield return new object[] { "TRADERFLIST", SOARequestParameterName.Default, typeof(GetMessageInfoListRequest), BusinessModuleResultName.ResultEntity, typeof(GetMessageInfoListResponse), RequestType.GetMessageInfoList.Name };
            yield return new object[] { "TRADESEARCH", SOARequestParameterName.Default, typeof(GetOrderListRequest), BusinessModuleResultName.ResultEntity, typeof(GetOrderListResponse), RequestType.GetOrderList.Name };
            yield return new object[] { "TRADESEND", GlobalParameters.SEND_GOODS_REQUEST, typeof(SendGoodsRequest), GlobalParameters.SEND_GOODS, typeof(SendGoodsResponse), RequestType.SendGoods.Name };
        }

        [Theory]
        [MemberData(nameof(Modules))]
        public void ModuleSendsItsRequestAsTheLoggedOnUserAndReportsTheResponse(string module, string parameterKey, Type requestClass, string resultKey, Type responseClass, string requestType)
        {
            object request = Activator.CreateInstance(requestClass);
            // Pre-filling another user name lets the test prove the module overwrites it with the
            // logged-on user. Every request class listed in Modules needs a public UserName
            // property, or GetProperty returns null and this line throws.
            requestClass.GetProperty("UserName").SetValue(request, "someone-else");
            // Only requests received during this run are searched. A module may send other
            // requests too, so Last() is not enough here.
            int before = service.Received.Count;

            var executed = handler.Executed("TRADE", module, new Dictionary<string, object> { { parameterKey, request } });

            Assert.Equal(BusinessModuleExecuteResult.SUCCESS, executed.Result);
            Assert.IsType(responseClass, executed.Results[resultKey]);
            // Single requires exactly one request of the expected type per run. A module that
            // sends it twice fails here.
            object sent = service.Received.Skip(before).Single(r => r.Key == requestType).Value;
            Assert.IsType(requestClass, sent);
            Assert.Equal(EngineFixture.UserName, Recorder.Property(sent, "UserName"));
            // The token must match the current context's token after logon.
            Assert.Equal(BusinessEngine.Default.CurrentContext.Token, Recorder.Property(sent, "Token"));
        }

        [Fact]
        public void TradeAddSendsAnEmptyCouponListWhenTheCallerGaveNone()
        {
            // The module changes the caller's own request object, so the test inspects the
            // instance it passed in.
            var request = new AddOrderRequest();

            handler.Executed("TRADE", "TRADEADD", new Dictionary<string, object> { { "current_request", request } });

            // The list must be empty, not null, since Assert.Empty throws on null.
            Assert.Empty(request.Ord_CouponList);
        }

        [Fact]
        public void ModuleRunWithoutItsRequestReportsTheMissingKeyThroughExceptionEvent()
        {
            var failure = handler.Failed("TRADE", "TRADEGET", new Dictionary<string, object>());

            Assert.IsType<KeyNotFoundException>(failure.TraceException);
            Assert.Same(handler, failure.CurrentExecutor);
            // The description starts with the module name in brackets and ends with the module's
            // own failure text followed by the exception message.
            Assert.StartsWith("模块[TRADEGET~", failure.TraceDescription);
            Assert.EndsWith("查看单笔订单详情失败：" + failure.TraceException.Message, failure.TraceDescription);
        }
    }
}
