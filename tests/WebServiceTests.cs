using System;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Common.FennoNexException;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;
using StandIns;
using Xunit;

namespace Service.Tests
{
    [Collection("Engine")]
    public class WebServiceTests
    {
        private readonly WebServiceStandIn service;

        public WebServiceTests(EngineFixture fixture)
        {
            service = fixture.WebService;
        }

        [Fact]
        public void InvokeAnswersTheResponseNamedLikeTheRequest()
        {
            var response = WSAgent.Invoke(RequestType.QueryUserInfo.Name, new QueryUserInfoRequest { UserName = "wsagent", Token = "t0" }) as QueryUserInfoResponse;

            Assert.Equal("wsagent", response.UserInfo.UserName);
            Assert.Equal("t0", response.UserInfo.Token);
        }

        [Fact]
        public void RefusedCallBecomesOperateExceptionWithTheServiceMessage()
        {
            service.SignKey = "another key";
            try
            {
                var ex = Assert.Throws<FennoNexOperateException>(() => WSAgent.Invoke(RequestType.Logout.Name, new LogoutRequest()));
                Assert.Contains("签名验证失败", ex.Message);
            }
            finally
            {
                service.SignKey = "YOUR_SIGN_KEY";
            }
        }

        [Fact]
        public void LogHelperDeliversTraceAndErrorLogs()
        {
            LogHelper.WriteTraceLog("biz", "op", "desc", "detail", "someone");
            LogHelper.WriteErrorLog("message", "exMessage", "stack");

            var trace = service.Received.Last(r => r.Key == RequestType.TraceLog.Name).Value as TraceLogRequest;
            var error = service.Received.Last(r => r.Key == RequestType.ErrorLog.Name).Value as ErrorLogRequest;
            Assert.Equal(new[] { "biz", "op", "desc", "detail", "someone" }, new[] { trace.BizType, trace.OpType, trace.OpDesc, trace.OpDetail, trace.OperatorName });
            Assert.Equal(new[] { "message", "exMessage", "stack" }, new[] { error.Message, error.ExMessage, error.ExStackTrace });
        }
    }
}
