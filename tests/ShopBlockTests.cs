using System;
using System.Collections.Generic;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.business.module.shop;
using FennoNex.Material.DomainModule.Wares;
using FennoNex.Material.ServiceDataContract.Category;
using FennoNex.Material.ServiceDataContract.Template;
using FennoNex.Material.ServiceDataContract.User;
using FennoNex.Material.ServiceDataContract.Wares;
using StandIns;
using Xunit;

namespace Service.Tests
{
    /// <summary>
    /// Records each SHOP module's outcome under the module's name. Every module has one handler for
    /// BusinessModuleExecutedEventArgs and one for BusinessExceptionEventArgs, so a failure is
    /// recorded as well as a success. A module added to Modules needs a pair here with the same
    /// module name.
    /// </summary>
    public class ShopHandler : Recorder
    {
        /// <summary>
        /// One shared instance, so the tests read back what its handlers recorded.
        /// </summary>
        public static readonly ShopHandler Instance = new ShopHandler();

        [BusinessEventHandler("SHOP", "HOTBRAND", typeof(BusinessModuleExecutedEventArgs), "")] public void A1(object s, BusinessModuleExecutedEventArgs e) { Record("HOTBRAND", e); }
        [BusinessEventHandler("SHOP", "HOTBRAND", typeof(BusinessExceptionEventArgs), "")] public void A2(object s, BusinessExceptionEventArgs e) { Record("HOTBRAND", e); }
        [BusinessEventHandler("SHOP", "HOTSTUFF", typeof(BusinessModuleExecutedEventArgs), "")] public void B1(object s, BusinessModuleExecutedEventArgs e) { Record("HOTSTUFF", e); }
        [BusinessEventHandler("SHOP", "HOTSTUFF", typeof(BusinessExceptionEventArgs), "")] public void B2(object s, BusinessExceptionEventArgs e) { Record("HOTSTUFF", e); }
        /// <summary>
        /// ADD is not in Modules; its own test covers both the refusal and the allowed call.
        /// </summary>
        [BusinessEventHandler("SHOP", "ADD", typeof(BusinessModuleExecutedEventArgs), "")] public void C1(object s, BusinessModuleExecutedEventArgs e) { Record("ADD", e); }
        [BusinessEventHandler("SHOP", "ADD", typeof(BusinessExceptionEventArgs), "")] public void C2(object s, BusinessExceptionEventArgs e) { Record("ADD", e); }
        [BusinessEventHandler("SHOP", "QUERY", typeof(BusinessModuleExecutedEventArgs), "")] public void D1(object s, BusinessModuleExecutedEventArgs e) { Record("QUERY", e); }
        [BusinessEventHandler("SHOP", "QUERY", typeof(BusinessExceptionEventArgs), "")] public void D2(object s, BusinessExceptionEventArgs e) { Record("QUERY", e); }
        [BusinessEventHandler("SHOP", "SEARCHALLITEM", typeof(BusinessModuleExecutedEventArgs), "")] public void E1(object s, BusinessModuleExecutedEventArgs e) { Record("SEARCHALLITEM", e); }
        [BusinessEventHandler("SHOP", "SEARCHALLITEM", typeof(BusinessExceptionEventArgs), "")] public void E2(object s, BusinessExceptionEventArgs e) { Record("SEARCHALLITEM", e); }
        [BusinessEventHandler("SHOP", "SEARCH", typeof(BusinessModuleExecutedEventArgs), "")] public void F1(object s, BusinessModuleExecutedEventArgs e) { Record("SEARCH", e); }
        [BusinessEventHandler("SHOP", "SEARCH", typeof(BusinessExceptionEventArgs), "")] public void F2(object s, BusinessExceptionEventArgs e) { Record("SEARCH", e); }
        [BusinessEventHandler("SHOP", "MANAGEWARES", typeof(BusinessModuleExecutedEventArgs), "")] public void G1(object s, BusinessModuleExecutedEventArgs e) { Record("MANAGEWARES", e); }
        [BusinessEventHandler("SHOP", "MANAGEWARES", typeof(BusinessExceptionEventArgs), "")] public void G2(object s, BusinessExceptionEventArgs e) { Record("MANAGEWARES", e); }
        [BusinessEventHandler("SHOP", "QUERYUSERWARES", typeof(BusinessModuleExecutedEventArgs), "")] public void H1(object s, BusinessModuleExecutedEventArgs e) { Record("QUERYUSERWARES", e); }
        [BusinessEventHandler("SHOP", "QUERYUSERWARES", typeof(BusinessExceptionEventArgs), "")] public void H2(object s, BusinessExceptionEventArgs e) { Record("QUERYUSERWARES", e); }
        [BusinessEventHandler("SHOP", "QUERYBYCANDITION", typeof(BusinessModuleExecutedEventArgs), "")] public void I1(object s, BusinessModuleExecutedEventArgs e) { Record("QUERYBYCANDITION", e); }
        [BusinessEventHandler("SHOP", "QUERYBYCANDITION", typeof(BusinessExceptionEventArgs), "")] public void I2(object s, BusinessExceptionEventArgs e) { Record("QUERYBYCANDITION", e); }
        [BusinessEventHandler("SHOP", "SEARCHONAPPLYOFFICIAL", typeof(BusinessModuleExecutedEventArgs), "")] public void J1(object s, BusinessModuleExecutedEventArgs e) { Record("SEARCHONAPPLYOFFICIAL", e); }
        [BusinessEventHandler("SHOP", "SEARCHONAPPLYOFFICIAL", typeof(BusinessExceptionEventArgs), "")] public void J2(object s, BusinessExceptionEventArgs e) { Record("SEARCHONAPPLYOFFICIAL", e); }
        [BusinessEventHandler("SHOP", "SEARCHSUPPLIERAPPLYRESULT", typeof(BusinessModuleExecutedEventArgs), "")] public void K1(object s, BusinessModuleExecutedEventArgs e) { Record("SEARCHSUPPLIERAPPLYRESULT", e); }
        [BusinessEventHandler("SHOP", "SEARCHSUPPLIERAPPLYRESULT", typeof(BusinessExceptionEventArgs), "")] public void K2(object s, BusinessExceptionEventArgs e) { Record("SEARCHSUPPLIERAPPLYRESULT", e); }
        [BusinessEventHandler("SHOP", "SEARCHSUPPLIERSHOP", typeof(BusinessModuleExecutedEventArgs), "")] public void L1(object s, BusinessModuleExecutedEventArgs e) { Record("SEARCHSUPPLIERSHOP", e); }
        [BusinessEventHandler("SHOP", "SEARCHSUPPLIERSHOP", typeof(BusinessExceptionEventArgs), "")] public void L2(object s, BusinessExceptionEventArgs e) { Record("SEARCHSUPPLIERSHOP", e); }
        [BusinessEventHandler("SHOP", "SEARCHAPPLYOFFICIAL", typeof(BusinessModuleExecutedEventArgs), "")] public void M1(object s, BusinessModuleExecutedEventArgs e) { Record("SEARCHAPPLYOFFICIAL", e); }
        [BusinessEventHandler("SHOP", "SEARCHAPPLYOFFICIAL", typeof(BusinessExceptionEventArgs), "")] public void M2(object s, BusinessExceptionEventArgs e) { Record("SEARCHAPPLYOFFICIAL", e); }
        [BusinessEventHandler("SHOP", "TEMP_GET_BYID", typeof(BusinessModuleExecutedEventArgs), "")] public void N1(object s, BusinessModuleExecutedEventArgs e) { Record("TEMP_GET_BYID", e); }
        [BusinessEventHandler("SHOP", "TEMP_GET_BYID", typeof(BusinessExceptionEventArgs), "")] public void N2(object s, BusinessExceptionEventArgs e) { Record("TEMP_GET_BYID", e); }
    }

    [Collection("Engine")]
    public class ShopBlockTests
    {
        private readonly EngineFixture fixture;
        private readonly WebServiceStandIn service;

        public ShopBlockTests(EngineFixture fixture)
        {
            this.fixture = fixture;
            // The fixture's web service keeps each request it receives as a pair of request type
            // name and request, newest last.
            service = fixture.WebService;
        }

        /// <summary>
        /// Each module expects its request under its own key and reports under its own key, so both
        /// keys are given per row rather than assumed.
        /// </summary>
        public static IEnumerable<object[]> Modules()
        {
            // module, parameter key, request, result key, result type, request type sent, whether the session's user name and token are set on the request
            yield return new object[] { "HOTBRAND", "request", new QueryBrandRecommandInfoListRequest(), "response", typeof(QueryBrandRecommandInfoListResponse), "QueryBrandRecommandInfoList", true };
            // The result key and the response type do not share a name here.
            yield return new object[] { "HOTSTUFF", "QueryRecommandInfoListRequest", new QueryRecommandInfoListRequest(), "QueryHotStuffListResponse", typeof(QueryRecommandInfoListResponse), "QueryRecommandInfoList", true };
            yield return new object[] { "QUERY", BusinessModuleParameterKeys.NIC_USERAPI_REQUEST_PARAMETER, new QueryWaresByIdRequest(), BusinessModuleParameterKeys.NIC_USERAPI_RESPONSE, typeof(QueryWaresByIdResponse), "QueryWaresById", true };
            yield return new object[] { "SEARCHALLITEM", StringTable.Strings.Get(24518), new QueryWaresFullInfoListRequest(), StringTable.Strings.Get(24538), typeof(QueryWaresFullInfoListResponse), "QueryWaresFullInfoList", true };
            yield return new object[] { "SEARCH", ModuleParam.ITEM_SEARCH_REQUEST, new QueryWaresListByCategoryRequest(), ModuleResponseKey.ITEM_SEARCH_RESPONSE, typeof(QueryWaresListByCategoryResponse), "QueryWaresListByCategory", true };
            yield return new object[] { "MANAGEWARES", "Request", new ManageWaresRequest(), "Response", typeof(ManageWaresResponse), "ManageWares", true };
            // This module reports the wares list itself, not the response.
            yield return new object[] { "QUERYUSERWARES", "QueryUserWaresListRequest", new QueryUserWaresListRequest(), "WaresList", typeof(List<WaresWithTemplateInfo>), "QueryUserWaresList", true };
            // The same key carries the request in and the result out.
            yield return new object[] { "QUERYBYCANDITION", "SearchModel", new QueryWarseByConditionListRequest(), "SearchModel", typeof(QueryWarseByConditionListResponse), "QueryWarseByConditionList", true };
            // The request carries its own UserName, so the check can tell a passed-through name
            // from one the module fills in.
            yield return new object[] { "SEARCHONAPPLYOFFICIAL", "current_request", new GetDistributionDetailListRequest { UserName = "caller" }, "shoplist", typeof(GetDistributionDetailListResponse), "GetDistributionDetailList", false };
            // Both keys come from constants on RESTfulServiceConsumer and
            // BusinessModuleExecuteContext, not from literals.
            yield return new object[] { "SEARCHSUPPLIERAPPLYRESULT", RESTfulServiceConsumer.KeyForRequest, new GetDistributionedWaresListRequest(), BusinessModuleExecuteContext.KeyForResponse, typeof(GetDistributionedWaresListResponse), "GetDistributionedWaresList", false };
            yield return new object[] { "SEARCHSUPPLIERSHOP", "SearchSupplierRecommandRequest", new GetDistributionListRequest(), "SearchSupplierRecommandResponse", typeof(GetDistributionListResponse), "GetDistributionList", false };
            yield return new object[] { "SEARCHAPPLYOFFICIAL", "current_request", new GetOfficialRecommendedWaresListRequest { UserName = "caller" }, "wareslist", typeof(GetOfficialRecommendedWaresListResponse), "GetOfficialRecommendedWaresList", false };
            yield return new object[] { "TEMP_GET_BYID", "QueryTemplateByIdRequest", new QueryTemplateByIdRequest(), "QueryTemplateByIdResponse", typeof(QueryTemplateByIdResponse), "QueryTemplateById", true };
        }

        [Theory]
        [MemberData(nameof(Modules))]
        public void ModuleSendsItsRequestAndReportsTheResponse(string module, string key, object request, string resultKey, Type resultType, string requestType, bool sessionUser)
        {
            // The request is the only parameter passed.
            var executed = ShopHandler.Instance.Executed("SHOP", module, new Dictionary<string, object> { { key, request } });

            // Only the result's type is checked, not its content.
            Assert.IsType(resultType, executed.Results[resultKey]);
            // Only the last request received is checked, since earlier entries come from other
            // tests.
            Assert.Equal(requestType, service.Received.Last().Key);
            Assert.IsType(request.GetType(), service.Received.Last().Value);
            var context = BusinessEngine.Default.CurrentContext;
            // With sessionUser, the sent request carries the session's user name and token in
            // place of what the caller set. Without it, the request's own values are sent
            // unchanged, null included.
            Assert.Equal(sessionUser ? context.UserName : Recorder.Property(request, "UserName"), Recorder.Property(service.Received.Last().Value, "UserName"));
            Assert.Equal(sessionUser ? context.Token : Recorder.Property(request, "Token"), Recorder.Property(service.Received.Last().Value, "Token"));
        }

        [Fact]
        public void AddIsRefusedToAnUnpaidUserAndPublishesForASupplier()
        {
            var parameters = new Dictionary<string, object> { { BusinessModuleParameterKeys.NIC_USERAPI_REQUEST_PARAMETER, new AddWaresRequest { Title = "green tea" } } };
            var query = new Dictionary<string, object> { { "UserQueryRequest", new QueryUserInfoRequest() } };
            int received = service.Received.Count;
            // The unpaid user is refused before anything reaches the service, so the received
            // count must stay the same.
            Assert.Contains("SHOP(ADD)已经受限于用户权限", ShopHandler.Instance.Refused("SHOP", "ADD", parameters).TraceDescription);
            Assert.Equal(received, service.Received.Count);

            // The session sees the new level only after QUERYINFO runs, so that query comes before
            // ADD.
            fixture.WebService.Users[EngineFixture.UserName].UserLevel = 3;
            try
            {
                UserHandler.Instance.Executed("UserBlock", "QUERYINFO", query);
                var results = ShopHandler.Instance.Executed("SHOP", "ADD", parameters).Results;

                Assert.IsType<AddWaresResponse>(results[BusinessModuleParameterKeys.NIC_USERAPI_RESPONSE]);
                // The wait message shown during the call is the wares title.
                Assert.Equal("green tea", results[BusinessModuleParameterKeys.COMMAND_EXECUTE_WAIT_MESSAGE]);
                var sent = (AddWaresRequest)service.Received.Last().Value;
                // The user name and token come from the session.
                Assert.Equal(new[] { "green tea", EngineFixture.UserName, BusinessEngine.Default.CurrentContext.Token }, new[] { sent.Title, sent.UserName, sent.Token });
            }
            finally
            {
                // The engine context is shared across the Engine collection. Putting the level
                // back to 0 and running QUERYINFO again keeps later tests from finding a user
                // allowed to add.
                fixture.WebService.Users[EngineFixture.UserName].UserLevel = 0;
                UserHandler.Instance.Executed("UserBlock", "QUERYINFO", query);
            }
        }

        [Fact]
        public void OneKeyUpGetAllShopSendsTheSearchOfItsParameter()
        {
            int pages, size;
            // Every search field is sent as given, the user name included; only the token comes
            // from the session.
            var par = new getShopParmeter { Username = "par-user", Category = 5, CategoryII = 6, IsNeedWaresDetail = "Y", IsOfficialRecommended = "N", WaresIdStr = "1,2", WaresName = "tea", PageIndex = 2, PageSize = 20 };

            Assert.Single(OneKeyUpModule.getAllShop(out pages, out size, par));

            var sent = (GetOfficialRecommendedWaresListRequest)service.Received.Last().Value;
            Assert.Equal(new object[] { "par-user", BusinessEngine.Default.CurrentContext.Token, 5, 6, "Y", "N", "1,2", "tea", 2, 20 },
                new object[] { sent.UserName, sent.Token, sent.Category, sent.CategoryII, sent.IsNeedWaresDetail, sent.IsOfficialRecommended, sent.WaresIdStr, sent.WaresName, sent.PageIndex, sent.PageSize });
        }

        [Fact]
        public void OneKeyUpGetFXShopListSendsTheSessionUserAndTheSearch()
        {
            int pages, size;

            // The arguments are category, wares name, distribution status, page index and page
            // size. CategoryII is sent as 0 and the user is the session's.
            Assert.Single(OneKeyUpModule.getFXShopList(7, "tea", "1", 3, 15, out pages, out size));

            var sent = (GetDistributionDetailListRequest)service.Received.Last().Value;
            Assert.Equal(new object[] { EngineFixture.UserName, BusinessEngine.Default.CurrentContext.Token, 7, 0, "tea", "1", 3, 15 },
                new object[] { sent.UserName, sent.Token, sent.Category, sent.CategoryII, sent.WaresName, sent.DistributionStatus, sent.PageIndex, sent.PageSize });
        }

        [Fact]
        public void OneKeyUpSendAplayWaresSendsTheListForTheSessionUser()
        {
            OneKeyUpModule.SendAplayWares(new List<ApplyForDistributionInfo> { new ApplyForDistributionInfo(), new ApplyForDistributionInfo() });

            var sent = (ApplyForDistributionRequest)service.Received.Last().Value;
            // The key is the service's operation name, spelled "ApplyForDistribition", and must
            // match exactly.
            Assert.Equal("ApplyForDistribition", service.Received.Last().Key);
            Assert.Equal(EngineFixture.UserName, sent.UserName);
            Assert.Equal(2, sent.ApplyForDistributionList.Count);
        }

        [Fact]
        public void OneKeyUpCallBackInfoSendsTheListForTheSessionUser()
        {
            OneKeyUpModule.CallBackInfo(new List<DistributionWaresCallBackInfo> { new DistributionWaresCallBackInfo() });

            var sent = (DistributeWaresCallbackRequest)service.Received.Last().Value;
            Assert.Equal(EngineFixture.UserName, sent.UserName);
            Assert.Equal(BusinessEngine.Default.CurrentContext.Token, sent.Token);
            Assert.Single(sent.DistributionCallBackList);
        }

        [Fact]
        public void TemplateByTidSendsTheRequestAsGiven()
        {
            // Unlike the TEMP_GET_BYID module, this call keeps the caller's user name and token
            // instead of putting in the session's.
            Assert.NotNull(TemlateModule.getTemplateByTid(new QueryTemplateByIdRequest { UserName = "caller", Token = "caller-token" }));

            var sent = (QueryTemplateByIdRequest)service.Received.Last().Value;
            Assert.Equal("caller", sent.UserName);
            Assert.Equal("caller-token", sent.Token);
        }
    }
}
