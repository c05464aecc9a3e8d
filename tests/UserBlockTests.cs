using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Material.ServiceDataContract.User;
using Xunit;

namespace Service.Tests
{
    public class UserHandler : Recorder
    {
        public static readonly UserHandler Instance = new UserHandler();

        [BusinessEventHandler("UserBlock", "UserLogonModule", typeof(BusinessModuleExecutedEventArgs), "")] public void A1(object s, BusinessModuleExecutedEventArgs e) { Record("UserLogonModule", e); }
        [BusinessEventHandler("UserBlock", "UserLogonModule", typeof(BusinessExceptionEventArgs), "")] public void A2(object s, BusinessExceptionEventArgs e) { Record("UserLogonModule", e); }
        [BusinessEventHandler("UserBlock", "RegistUserModule", typeof(BusinessModuleExecutedEventArgs), "")] public void B1(object s, BusinessModuleExecutedEventArgs e) { Record("RegistUserModule", e); }
        [BusinessEventHandler("UserBlock", "RegistUserModule", typeof(BusinessExceptionEventArgs), "")] public void B2(object s, BusinessExceptionEventArgs e) { Record("RegistUserModule", e); }
        [BusinessEventHandler("UserBlock", "SendVcodeModule", typeof(BusinessModuleExecutedEventArgs), "")] public void C1(object s, BusinessModuleExecutedEventArgs e) { Record("SendVcodeModule", e); }
        [BusinessEventHandler("UserBlock", "SendVcodeModule", typeof(BusinessExceptionEventArgs), "")] public void C2(object s, BusinessExceptionEventArgs e) { Record("SendVcodeModule", e); }
        [BusinessEventHandler("UserBlock", "VerificationVCodeModule", typeof(BusinessModuleExecutedEventArgs), "")] public void D1(object s, BusinessModuleExecutedEventArgs e) { Record("VerificationVCodeModule", e); }
        [BusinessEventHandler("UserBlock", "VerificationVCodeModule", typeof(BusinessExceptionEventArgs), "")] public void D2(object s, BusinessExceptionEventArgs e) { Record("VerificationVCodeModule", e); }
        [BusinessEventHandler("UserBlock", "GetCurrentVersionModule", typeof(BusinessModuleExecutedEventArgs), "")] public void E1(object s, BusinessModuleExecutedEventArgs e) { Record("GetCurrentVersionModule", e); }
        [BusinessEventHandler("UserBlock", "GetCurrentVersionModule", typeof(BusinessExceptionEventArgs), "")] public void E2(object s, BusinessExceptionEventArgs e) { Record("GetCurrentVersionModule", e); }
        [BusinessEventHandler("UserBlock", "JYTUserActiveModule", typeof(BusinessModuleExecutedEventArgs), "")] public void F1(object s, BusinessModuleExecutedEventArgs e) { Record("JYTUserActiveModule", e); }
        [BusinessEventHandler("UserBlock", "JYTUserActiveModule", typeof(BusinessExceptionEventArgs), "")] public void F2(object s, BusinessExceptionEventArgs e) { Record("JYTUserActiveModule", e); }
    }

    [Collection("Engine")]
    public class UserBlockTests
    {
        private readonly UserHandler handler = UserHandler.Instance;

        public UserBlockTests(EngineFixture fixture)
        {
        }

        [Fact]
        public void LogonSetsTheContextAndAddsTheLoggedOnBlocks()
        {
            var response = (LogonResponse)EngineFixture.LogOn().Results["LogonResponse"];

            var context = BusinessEngine.Default.CurrentContext;
            Assert.Equal(EngineFixture.UserName, context.UserName);
            Assert.Equal(response.Token, context.Token);
            Assert.Equal(32, context.Token.Length);
            Assert.Equal(response.User.UserID.ToString(), context.UserId);
            Assert.Equal(0, context.UserLevelInt);
            Assert.True(BusinessEngine.Default.IsExistBlock("FUNDS") && BusinessEngine.Default.IsExistBlock("SHOP") && BusinessEngine.Default.IsExistBlock("SOFT"));
        }

        [Fact]
        public void RegistReportsTheResponseUnderItsOwnKey()
        {
            var results = handler.Executed("UserBlock", "RegistUserModule", new Dictionary<string, object> { { GlobalParameters.REGIST_USER, new RegisterUserRequest() } }).Results;

            Assert.IsType<RegisterUserResponse>(results[GlobalParameters.REGIST_USER]);
        }

        [Fact]
        public void SendVcodeAndItsCheckReachTheService()
        {
            var parameters = new Dictionary<string, object>
            {
                { FennoNex.Common.SOA.Client.SOARequestParameterName.Default, new SendVcodeRequest() },
                { "VerificationVCodeRequest", new VerificationVCodeRequest() }
            };

            Assert.Equal(BusinessModuleExecuteResult.SUCCESS, handler.Executed("UserBlock", "SendVcodeModule", parameters).Result);
            Assert.IsType<VerificationVCodeResponse>(handler.Executed("UserBlock", "VerificationVCodeModule", parameters).Results["VerificationVCodeResponse"]);
        }

        [Fact]
        public void GetCurrentVersionReportsTheResponse()
        {
            var executed = handler.Executed("UserBlock", "GetCurrentVersionModule", new Dictionary<string, object> { { "GetCurrentVersionRequest", new GetCurrentVersionRequest() } });

            Assert.Equal(BusinessModuleExecuteResult.SUCCESS, executed.Result);
            Assert.IsType<GetCurrentVersionResponse>(executed.Results["GetCurrentVersionResponse"]);
        }

        [Fact]
        public void JytUserActiveSendsTheActivation()
        {
            var request = new ActivatesRequest();
            handler.Executed("UserBlock", "JYTUserActiveModule", new Dictionary<string, object> { { BusinessModuleParameterKeys.NIC_USERAPI_REQUEST_PARAMETER, request } });
        }
    }
}
