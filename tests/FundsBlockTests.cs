using System;
using System.Collections.Generic;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.business.module.funds;
using FennoNex.Material.ServiceDataContract.Funds;
using StandIns;
using Xunit;

namespace Service.Tests
{
    /// <summary>
    /// Records the end and failure events of the FUNDS modules, each under its module name, which
    /// Run and NothingMore look up.
    /// </summary>
    public class FundsHandler : Recorder
    {
        public static readonly FundsHandler Instance = new FundsHandler();

        [BusinessEventHandler("FUNDS", "ALIPAYOUT", typeof(BusinessModuleExecutedEventArgs), "")] public void A1(object s, BusinessModuleExecutedEventArgs e) { Record("ALIPAYOUT", e); }
        [BusinessEventHandler("FUNDS", "ALIPAYOUT", typeof(BusinessExceptionEventArgs), "")] public void A2(object s, BusinessExceptionEventArgs e) { Record("ALIPAYOUT", e); }
        [BusinessEventHandler("FUNDS", "FUNDLIST", typeof(BusinessModuleExecutedEventArgs), "")] public void B1(object s, BusinessModuleExecutedEventArgs e) { Record("FUNDLIST", e); }
        [BusinessEventHandler("FUNDS", "FUNDLIST", typeof(BusinessExceptionEventArgs), "")] public void B2(object s, BusinessExceptionEventArgs e) { Record("FUNDLIST", e); }
        [BusinessEventHandler("FUNDS", "PAYIN", typeof(BusinessModuleExecutedEventArgs), "")] public void C1(object s, BusinessModuleExecutedEventArgs e) { Record("PAYIN", e); }
        [BusinessEventHandler("FUNDS", "PAYIN", typeof(BusinessExceptionEventArgs), "")] public void C2(object s, BusinessExceptionEventArgs e) { Record("PAYIN", e); }
    }

    [Collection("Engine")]
    public class FundsBlockTests
    {
        private readonly WebServiceStandIn service;

        public FundsBlockTests(EngineFixture fixture)
        {
            service = fixture.WebService;
        }

        public static IEnumerable<object[]> Modules()
        {
            // module, parameter key, request, result key, result type, request type sent
            yield return new object[] { "ALIPAYOUT", BusinessModuleParameterKeys.NIC_USERAPI_REQUEST_PARAMETER, new AlipayOutRequest(), BusinessModuleParameterKeys.NIC_USERAPI_RESPONSE, typeof(AlipayOutResponse), "AlipayOut" };
            yield return new object[] { "FUNDLIST", StringTable.Strings.Get(24722), new GetFundsListRequest(), StringTable.Strings.Get(24742), typeof(GetFundsListResponse), "GetFundsList" };
            yield return new object[] { "PAYIN", "RedeemRequest", new RedeemRequest(), StringTable.Strings.Get(24946), typeof(RedeemResponse), "Redeem" };
        }

        [Theory]
        [MemberData(nameof(Modules))]
        public void ModuleSendsItsRequestAndReportsTheResponse(string module, string key, object request, string resultKey, Type resultType, string requestType)
        {
            var executed = FundsHandler.Instance.Executed("FUNDS", module, new Dictionary<string, object> { { key, request } });

            Assert.Equal(BusinessModuleExecuteResult.SUCCESS, executed.Result);
            Assert.IsType(resultType, executed.Results[resultKey]);
            Assert.Equal(requestType, service.Received.Last().Key);
            Assert.IsType(request.GetType(), service.Received.Last().Value);
        }

        [Fact]
        public void JbPaymentTransfersAndReportsSuccess()
        {
            bool status;
            // Called directly, not through the engine: the message is returned and the success
            // flag comes out through status.
            Assert.Equal("支付成功！", JbPaymentModule.JbPayment(new TransferFundsRequest(), out status));
            Assert.True(status);
            // Still reaches the web service as a TransferFunds call.
            Assert.Equal("TransferFunds", service.Received.Last().Key);
        }

        [Fact]
        public void ModuleRunWithoutItsRequestReportsTheMissingKey()
        {
            // Without its request key the module throws KeyNotFoundException, reported as an
            // exception event that names the module and keeps the handler as executor.
            var failure = FundsHandler.Instance.Failed("FUNDS", "ALIPAYOUT", new Dictionary<string, object>());

            Assert.IsType<KeyNotFoundException>(failure.TraceException);
            Assert.Contains("[ALIPAYOUT]执行失败", failure.TraceDescription);
            Assert.Same(FundsHandler.Instance, failure.CurrentExecutor);
        }
    }
}
