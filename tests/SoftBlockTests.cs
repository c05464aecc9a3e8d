using System;
using System.Collections.Generic;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Common.SOA.Client;
using FennoNex.Material.DomainModule;
using FennoNex.Material.ServiceDataContract.User;
using Xunit;

namespace Service.Tests
{
    /// <summary>
    /// Records the executed and exception events of the SOFT block's four modules. Each module has
    /// one handler per event type, so both a success and a failure of the same module are captured.
    /// </summary>
    public class SoftHandler : Recorder
    {
        /// <summary>
        /// Tests use this one shared instance, so the failure test can compare the reported
        /// executor with it using Assert.Same.
        /// </summary>
        public static readonly SoftHandler Instance = new SoftHandler();

        [BusinessEventHandler("SOFT", "BUYCODE", typeof(BusinessModuleExecutedEventArgs), "")] public void A1(object s, BusinessModuleExecutedEventArgs e) { Record("BUYCODE", e); }
        [BusinessEventHandler("SOFT", "BUYCODE", typeof(BusinessExceptionEventArgs), "")] public void A2(object s, BusinessExceptionEventArgs e) { Record("BUYCODE", e); }
        [BusinessEventHandler("SOFT", "NOTICE", typeof(BusinessModuleExecutedEventArgs), "")] public void B1(object s, BusinessModuleExecutedEventArgs e) { Record("NOTICE", e); }
        [BusinessEventHandler("SOFT", "NOTICE", typeof(BusinessExceptionEventArgs), "")] public void B2(object s, BusinessExceptionEventArgs e) { Record("NOTICE", e); }
        [BusinessEventHandler("SOFT", "QUERYALLCODE", typeof(BusinessModuleExecutedEventArgs), "")] public void C1(object s, BusinessModuleExecutedEventArgs e) { Record("QUERYALLCODE", e); }
        [BusinessEventHandler("SOFT", "QUERYALLCODE", typeof(BusinessExceptionEventArgs), "")] public void C2(object s, BusinessExceptionEventArgs e) { Record("QUERYALLCODE", e); }
        [BusinessEventHandler("SOFT", "SIGN", typeof(BusinessModuleExecutedEventArgs), "")] public void D1(object s, BusinessModuleExecutedEventArgs e) { Record("SIGN", e); }
        [BusinessEventHandler("SOFT", "SIGN", typeof(BusinessExceptionEventArgs), "")] public void D2(object s, BusinessExceptionEventArgs e) { Record("SIGN", e); }
    }

    [Collection("Engine")]
    public class SoftBlockTests
    {
        private readonly SoftHandler handler = SoftHandler.Instance;
        private readonly EngineFixture fixture;

        public SoftBlockTests(EngineFixture fixture)
        {
            this.fixture = fixture;
        }

        [Theory]
        [InlineData("BUYCODE", RESTfulServiceConsumer.KeyForRequest, typeof(BuyActiveCodeRequest), "BuyActiveCode", BusinessModuleExecuteContext.KeyForResponse, typeof(BuyActiveCodeResponse))]
        [InlineData("NOTICE", GlobalParameters.NOTICE, typeof(GetNoticeListRequest), "GetNoticeList", GlobalParameters.NOTICE, typeof(GetNoticeListResponse))]
        [InlineData("QUERYALLCODE", SOARequestParameterName.Default, typeof(GetActiveCodeListRequest), "GetActiveCodeList", BusinessModuleResultName.ResultEntity, typeof(List<ActivateInfo>))]
        [InlineData("SIGN", "SIGN_REQUEST", typeof(SignRequest), "Sign", "SIGN_RESULT", typeof(SignResponse))]
        public void ModuleSendsItsRequestAndReportsTheResponse(string module, string key, Type requestType, string sentAs, string resultKey, Type resultType)
        {
            var results = handler.Executed("SOFT", module, new Dictionary<string, object> { { key, Activator.CreateInstance(requestType) } }).Results;

            // Last() assumes the module's own call is the most recent one received, which holds
            // only while tests in the collection run serially.
            var sent = fixture.WebService.Received.Last();
            Assert.Equal(sentAs, sent.Key);
            Assert.IsType(requestType, sent.Value);
            Assert.IsType(resultType, results[resultKey]);
        }

        [Fact]
        public void ModuleRunWithoutItsRequestReportsThroughExceptionEvent()
        {
            // With an empty parameter dictionary, the module's lookup fails with
            // KeyNotFoundException. That failure arrives as an exception event instead of being
            // thrown to the test.
            var failure = handler.Failed("SOFT", "SIGN", new Dictionary<string, object>());

            Assert.IsType<KeyNotFoundException>(failure.TraceException);
            Assert.Contains("SIGN", failure.TraceDescription);
            Assert.Same(handler, failure.CurrentExecutor);
        }
    }
}
