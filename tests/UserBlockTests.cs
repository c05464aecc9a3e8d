using System;
using System.Collections.Generic;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.business.module.user;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Common.SOA.Client;
using FennoNex.Material.DomainModule;
using FennoNex.Material.ServiceDataContract.Message;
using FennoNex.Material.ServiceDataContract.User;
using Xunit;

namespace Service.Tests
{
    /// <summary>
    /// Records every UserBlock module. TaobaoTests also drives QUERYINFO through this shared
    /// instance.
    /// </summary>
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
        [BusinessEventHandler("UserBlock", "QUERYINFO", typeof(BusinessModuleExecutedEventArgs), "")] public void G0(object s, BusinessModuleExecutedEventArgs e) { Record("QUERYINFO", e); }
        [BusinessEventHandler("UserBlock", "QUERYINFO", typeof(BusinessExceptionEventArgs), "")] public void H0(object s, BusinessExceptionEventArgs e) { Record("QUERYINFO", e); }
        [BusinessEventHandler("UserBlock", "LOGOUT", typeof(BusinessModuleExecutedEventArgs), "")] public void G1(object s, BusinessModuleExecutedEventArgs e) { Record("LOGOUT", e); }
        [BusinessEventHandler("UserBlock", "LOGOUT", typeof(BusinessExceptionEventArgs), "")] public void H1(object s, BusinessExceptionEventArgs e) { Record("LOGOUT", e); }
        [BusinessEventHandler("UserBlock", "UPDATEINFO", typeof(BusinessModuleExecutedEventArgs), "")] public void G2(object s, BusinessModuleExecutedEventArgs e) { Record("UPDATEINFO", e); }
        [BusinessEventHandler("UserBlock", "UPDATEINFO", typeof(BusinessExceptionEventArgs), "")] public void H2(object s, BusinessExceptionEventArgs e) { Record("UPDATEINFO", e); }
        [BusinessEventHandler("UserBlock", "UPDATEPWD", typeof(BusinessModuleExecutedEventArgs), "")] public void G3(object s, BusinessModuleExecutedEventArgs e) { Record("UPDATEPWD", e); }
        [BusinessEventHandler("UserBlock", "UPDATEPWD", typeof(BusinessExceptionEventArgs), "")] public void H3(object s, BusinessExceptionEventArgs e) { Record("UPDATEPWD", e); }
        [BusinessEventHandler("UserBlock", "LEVELUP", typeof(BusinessModuleExecutedEventArgs), "")] public void G4(object s, BusinessModuleExecutedEventArgs e) { Record("LEVELUP", e); }
        [BusinessEventHandler("UserBlock", "LEVELUP", typeof(BusinessExceptionEventArgs), "")] public void H4(object s, BusinessExceptionEventArgs e) { Record("LEVELUP", e); }
        [BusinessEventHandler("UserBlock", "COUPONLIST", typeof(BusinessModuleExecutedEventArgs), "")] public void G5(object s, BusinessModuleExecutedEventArgs e) { Record("COUPONLIST", e); }
        [BusinessEventHandler("UserBlock", "COUPONLIST", typeof(BusinessExceptionEventArgs), "")] public void H5(object s, BusinessExceptionEventArgs e) { Record("COUPONLIST", e); }
        [BusinessEventHandler("UserBlock", "SPECIALTICKET", typeof(BusinessModuleExecutedEventArgs), "")] public void G6(object s, BusinessModuleExecutedEventArgs e) { Record("SPECIALTICKET", e); }
        [BusinessEventHandler("UserBlock", "SPECIALTICKET", typeof(BusinessExceptionEventArgs), "")] public void H6(object s, BusinessExceptionEventArgs e) { Record("SPECIALTICKET", e); }
        [BusinessEventHandler("UserBlock", "VIEWCOUPON", typeof(BusinessModuleExecutedEventArgs), "")] public void G7(object s, BusinessModuleExecutedEventArgs e) { Record("VIEWCOUPON", e); }
        [BusinessEventHandler("UserBlock", "VIEWCOUPON", typeof(BusinessExceptionEventArgs), "")] public void H7(object s, BusinessExceptionEventArgs e) { Record("VIEWCOUPON", e); }
        [BusinessEventHandler("UserBlock", "GETSYSTEMMSG", typeof(BusinessModuleExecutedEventArgs), "")] public void G8(object s, BusinessModuleExecutedEventArgs e) { Record("GETSYSTEMMSG", e); }
        [BusinessEventHandler("UserBlock", "GETSYSTEMMSG", typeof(BusinessExceptionEventArgs), "")] public void H8(object s, BusinessExceptionEventArgs e) { Record("GETSYSTEMMSG", e); }
        [BusinessEventHandler("UserBlock", "BUYTBCOUNT", typeof(BusinessModuleExecutedEventArgs), "")] public void G9(object s, BusinessModuleExecutedEventArgs e) { Record("BUYTBCOUNT", e); }
        [BusinessEventHandler("UserBlock", "BUYTBCOUNT", typeof(BusinessExceptionEventArgs), "")] public void H9(object s, BusinessExceptionEventArgs e) { Record("BUYTBCOUNT", e); }
        [BusinessEventHandler("UserBlock", "JBBINDJYT", typeof(BusinessModuleExecutedEventArgs), "")] public void G10(object s, BusinessModuleExecutedEventArgs e) { Record("JBBINDJYT", e); }
        [BusinessEventHandler("UserBlock", "JBBINDJYT", typeof(BusinessExceptionEventArgs), "")] public void H10(object s, BusinessExceptionEventArgs e) { Record("JBBINDJYT", e); }
        [BusinessEventHandler("UserBlock", "GETVERSIONSWITHQUESTIONLIST", typeof(BusinessModuleExecutedEventArgs), "")] public void G11(object s, BusinessModuleExecutedEventArgs e) { Record("GETVERSIONSWITHQUESTIONLIST", e); }
        [BusinessEventHandler("UserBlock", "GETVERSIONSWITHQUESTIONLIST", typeof(BusinessExceptionEventArgs), "")] public void H11(object s, BusinessExceptionEventArgs e) { Record("GETVERSIONSWITHQUESTIONLIST", e); }
    }

    [Collection("Engine")]
    public class UserBlockTests
    {
        private readonly UserHandler handler = UserHandler.Instance;
        private readonly EngineFixture fixture;

        public UserBlockTests(EngineFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// A new request is built on each call, so runs never share a request object.
        /// </summary>
        private static Dictionary<string, object> Query()
        {
            return new Dictionary<string, object> { { "UserQueryRequest", new QueryUserInfoRequest() } };
        }

        [Fact]
        public void LogonSetsTheContextAndAddsTheLoggedOnBlocks()
        {
            var response = (LogonResponse)EngineFixture.LogOn().Results["LogonResponse"];

            var context = BusinessEngine.Default.CurrentContext;
            Assert.Equal(EngineFixture.UserName, context.UserName);
            Assert.Equal(response.Token, context.Token);
            Assert.Equal(response.User.UserID.ToString(), context.UserId);
            Assert.Equal(0, context.UserLevelInt);
            // Logon adds the FUNDS, SHOP and SOFT blocks. SoftBlockTests can only run its modules
            // once this has happened.
            Assert.True(BusinessEngine.Default.IsExistBlock("FUNDS") && BusinessEngine.Default.IsExistBlock("SHOP") && BusinessEngine.Default.IsExistBlock("SOFT"));
        }

        /// <summary>
        /// A null result key marks modules that report an empty, non-null result dictionary.
        /// </summary>
        [Theory]
        [InlineData("RegistUserModule", GlobalParameters.REGIST_USER, typeof(RegisterUserRequest), "Register", GlobalParameters.REGIST_USER, typeof(RegisterUserResponse))]
        [InlineData("SendVcodeModule", SOARequestParameterName.Default, typeof(SendVcodeRequest), "SendVcode", null, null)]
        [InlineData("VerificationVCodeModule", "VerificationVCodeRequest", typeof(VerificationVCodeRequest), "VerificationVCode", "VerificationVCodeResponse", typeof(VerificationVCodeResponse))]
        [InlineData("GetCurrentVersionModule", "GetCurrentVersionRequest", typeof(GetCurrentVersionRequest), "GetCurrentVersion", "GetCurrentVersionResponse", typeof(GetCurrentVersionResponse))]
        [InlineData("JYTUserActiveModule", BusinessModuleParameterKeys.NIC_USERAPI_REQUEST_PARAMETER, typeof(ActivatesRequest), "Activates", null, null)]
        [InlineData("COUPONLIST", UserModuleParamKey.GET_COUPON_USE_LIST_REQUEST, typeof(GetCouponUseListRequest), "GetCouponUseList", UserModuleResponseKey.GET_COUPON_USE_LIST_RESPONSE, typeof(GetCouponUseListResponse))]
        [InlineData("VIEWCOUPON", RESTfulServiceConsumer.KeyForRequest, typeof(GetCouponListRequest), "GetCouponList", BusinessModuleExecuteContext.KeyForResponse, typeof(GetCouponListResponse))]
        [InlineData("GETSYSTEMMSG", "GetUserMessageListRequest", typeof(GetUserMessageListRequest), "GetUserMessageList", "GetUserMessageListResponse", typeof(GetUserMessageListResponse))]
        [InlineData("GETVERSIONSWITHQUESTIONLIST", RequestParameterName.GET_VERSIONSWITCH_QUESTION_REQUEST, typeof(GetVersionSwitchQuestionListRequest), "GetVersionSwitchQuestionList", ResponseParameterName.GET_VERSIONWITHQUESTION_RESPONSE, typeof(List<VersionSwitchQuestionInfo>))]
        [InlineData("LEVELUP", BusinessModuleParameterKeys.NIC_USERAPI_REQUEST_PARAMETER, typeof(UserUpgradeRequest), "UserUpgrade", null, null)]
        [InlineData("BUYTBCOUNT", "BuyBindCountRequest", typeof(BuyBindCountRequest), "BuyBindCount", null, null)]
        [InlineData("JBBINDJYT", RequestParameterName.JB_BIND_JYT_REQUEST, typeof(BindJYTRequest), "BindJYT", null, null)]
        public void ModuleSendsItsRequestAndReportsTheResponse(string module, string key, Type requestType, string sentAs, string resultKey, Type resultType)
        {
            var results = handler.Executed("UserBlock", module, new Dictionary<string, object> { { key, Activator.CreateInstance(requestType) } }).Results;

            var sent = fixture.WebService.Received.Last();
            Assert.Equal(sentAs, sent.Key);
            Assert.IsType(requestType, sent.Value);
            if (resultKey == null)
            {
                Assert.Empty(results);
            }
            else
            {
                Assert.IsType(resultType, results[resultKey]);
            }
        }

        /// <summary>
        /// These modules replace any caller-supplied user name and token with the logged-on user's.
        /// The request is created blank, so the asserted values can only come from the context.
        /// </summary>
        [Theory]
        [InlineData("SPECIALTICKET", "couponListRequest", typeof(GetCouponListRequest), "couponListResponse", typeof(GetCouponListResponse))]
        [InlineData("UPDATEINFO", RESTfulServiceConsumer.KeyForRequest, typeof(UpdateUserInfoRequest), BusinessModuleExecuteContext.KeyForResponse, typeof(UpdateUserInfoResponse))]
        [InlineData("UPDATEPWD", "UPDATEPWD_REQUEST", typeof(UpdatePwdRequest), "UPDATEPWD_RESPONSE", typeof(UpdatePwdResponse))]
        public void ModuleSendsTheLoggedOnUser(string module, string key, Type requestType, string resultKey, Type resultType)
        {
            var results = handler.Executed("UserBlock", module, new Dictionary<string, object> { { key, Activator.CreateInstance(requestType) } }).Results;

            Assert.IsType(resultType, results[resultKey]);
            object sent = fixture.WebService.Received.Last().Value;
            Assert.Equal(EngineFixture.UserName, Recorder.Property(sent, "UserName"));
            Assert.Equal(BusinessEngine.Default.CurrentContext.Token, Recorder.Property(sent, "Token"));
        }

        [Fact]
        public void ModuleRunWithoutItsRequestNamesItselfInTheFailure()
        {
            var failure = handler.Failed("UserBlock", "UPDATEPWD", new Dictionary<string, object>());

            // The description names the module in brackets first and ends with "失败：" plus the
            // exception message.
            Assert.StartsWith("模块[UPDATEPWD~", failure.TraceDescription);
            Assert.EndsWith("失败：" + failure.TraceException.Message, failure.TraceDescription);
        }

        [Fact]
        public void QueryInfoTakesTheUserAndItsPaidLevelFromTheService()
        {
            var context = BusinessEngine.Default.CurrentContext;
            var user = (UserInfo)handler.Executed("UserBlock", "QUERYINFO", Query()).Results["UserQueryInformation"];
            Assert.Equal(EngineFixture.UserName, context.User.UserName);
            Assert.Equal(user.UserID.ToString(), context.UserId);
            // Level 0 shows as 游客; level 1 below shows as 体验.
            Assert.Equal("游客", context.UserTypeString);

            fixture.WebService.Users[EngineFixture.UserName].UserLevel = 1;
            try
            {
                handler.Executed("UserBlock", "QUERYINFO", Query());
                Assert.Equal(1, context.UserLevelInt);
                Assert.Equal("体验", context.UserTypeString);
            }
            finally
            {
                // Restores level 0 and re-queries, so the context is back at level 0 for the logon
                // test even if the assertions above fail.
                fixture.WebService.Users[EngineFixture.UserName].UserLevel = 0;
                handler.Executed("UserBlock", "QUERYINFO", Query());
            }
        }

        [Fact]
        public void LogoutClearsTheContextAndLoggedOnModulesAreThenRefused()
        {
            try
            {
                // LOGOUT reports null Results, not an empty dictionary.
                Assert.Null(handler.Executed("UserBlock", "LOGOUT", new Dictionary<string, object> { { "LogoutRequest", new LogoutRequest() } }).Results);
                handler.NothingMore("LOGOUT");
                var context = BusinessEngine.Default.CurrentContext;
                Assert.Null(context.Token);
                Assert.Null(context.User);
                Assert.Null(context.UserId);

                // With the context cleared, QUERYINFO is stopped by the permission check and
                // reported as refused.
                var refused = handler.Refused("UserBlock", "QUERYINFO", Query());
                Assert.Contains("UserBlock(QUERYINFO)已经受限于用户权限", refused.TraceDescription);
            }
            finally
            {
                // Logs on again even on failure, because the other tests in the collection need a
                // logged-on context and the logged-on blocks.
                EngineFixture.LogOn();
            }
        }
    }
}
