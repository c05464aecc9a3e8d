// Stand-in for the outside contract library FennoNex.Material.ServiceDataContract: the names of the requests the
// remote service deals with, one member per request type the service layer sends.
using Com.Elmero.Network.Soap.WsClient;

namespace FennoNex.Material.ServiceDataContract
{
    public static class RequestType
    {
        public static readonly RequestTypeStruct Activates = new RequestTypeStruct("Activates");
        public static readonly RequestTypeStruct AddOrder = new RequestTypeStruct("AddOrder");
        public static readonly RequestTypeStruct AddWares = new RequestTypeStruct("AddWares");
        public static readonly RequestTypeStruct AgreeApplyRefund = new RequestTypeStruct("AgreeApplyRefund");
        public static readonly RequestTypeStruct AlipayOut = new RequestTypeStruct("AlipayOut");
        public static readonly RequestTypeStruct ApplyForDistribition = new RequestTypeStruct("ApplyForDistribition");
        public static readonly RequestTypeStruct ApplyRefund = new RequestTypeStruct("ApplyRefund");
        public static readonly RequestTypeStruct BindJYT = new RequestTypeStruct("BindJYT");
        public static readonly RequestTypeStruct BuyActiveCode = new RequestTypeStruct("BuyActiveCode");
        public static readonly RequestTypeStruct BuyBindCount = new RequestTypeStruct("BuyBindCount");
        public static readonly RequestTypeStruct DisAgreeApplyRefund = new RequestTypeStruct("DisAgreeApplyRefund");
        public static readonly RequestTypeStruct DistributeWaresCallback = new RequestTypeStruct("DistributeWaresCallback");
        public static readonly RequestTypeStruct ErrorLog = new RequestTypeStruct("ErrorLog");
        public static readonly RequestTypeStruct GetActiveCodeList = new RequestTypeStruct("GetActiveCodeList");
        public static readonly RequestTypeStruct GetCouponList = new RequestTypeStruct("GetCouponList");
        public static readonly RequestTypeStruct GetCouponUseList = new RequestTypeStruct("GetCouponUseList");
        public static readonly RequestTypeStruct GetCurrentVersion = new RequestTypeStruct("GetCurrentVersion");
        public static readonly RequestTypeStruct GetDistributionDetailList = new RequestTypeStruct("GetDistributionDetailList");
        public static readonly RequestTypeStruct GetDistributionList = new RequestTypeStruct("GetDistributionList");
        public static readonly RequestTypeStruct GetDistributionedWaresList = new RequestTypeStruct("GetDistributionedWaresList");
        public static readonly RequestTypeStruct GetFundsList = new RequestTypeStruct("GetFundsList");
        public static readonly RequestTypeStruct GetMessageInfoList = new RequestTypeStruct("GetMessageInfoList");
        public static readonly RequestTypeStruct GetNoticeList = new RequestTypeStruct("GetNoticeList");
        public static readonly RequestTypeStruct GetOfficialRecommendedWaresList = new RequestTypeStruct("GetOfficialRecommendedWaresList");
        public static readonly RequestTypeStruct GetOrderInfo = new RequestTypeStruct("GetOrderInfo");
        public static readonly RequestTypeStruct GetOrderList = new RequestTypeStruct("GetOrderList");
        public static readonly RequestTypeStruct GetRefundInfo = new RequestTypeStruct("GetRefundInfo");
        public static readonly RequestTypeStruct GetUserMessageList = new RequestTypeStruct("GetUserMessageList");
        public static readonly RequestTypeStruct GetVersionSwitchQuestionList = new RequestTypeStruct("GetVersionSwitchQuestionList");
        public static readonly RequestTypeStruct Logon = new RequestTypeStruct("Logon");
        public static readonly RequestTypeStruct Logout = new RequestTypeStruct("Logout");
        public static readonly RequestTypeStruct ManageWares = new RequestTypeStruct("ManageWares");
        public static readonly RequestTypeStruct QueryBrandRecommandInfoList = new RequestTypeStruct("QueryBrandRecommandInfoList");
        public static readonly RequestTypeStruct QueryRecommandInfoList = new RequestTypeStruct("QueryRecommandInfoList");
        public static readonly RequestTypeStruct QueryTemplateById = new RequestTypeStruct("QueryTemplateById");
        public static readonly RequestTypeStruct QueryUserInfo = new RequestTypeStruct("QueryUserInfo");
        public static readonly RequestTypeStruct QueryUserWaresList = new RequestTypeStruct("QueryUserWaresList");
        public static readonly RequestTypeStruct QueryWaresById = new RequestTypeStruct("QueryWaresById");
        public static readonly RequestTypeStruct QueryWaresFullInfoList = new RequestTypeStruct("QueryWaresFullInfoList");
        public static readonly RequestTypeStruct QueryWaresListByCategory = new RequestTypeStruct("QueryWaresListByCategory");
        public static readonly RequestTypeStruct QueryWarseByConditionList = new RequestTypeStruct("QueryWarseByConditionList");
        public static readonly RequestTypeStruct ReceiveAndConfirmOrder = new RequestTypeStruct("ReceiveAndConfirmOrder");
        public static readonly RequestTypeStruct Redeem = new RequestTypeStruct("Redeem");
        public static readonly RequestTypeStruct Register = new RequestTypeStruct("Register");
        public static readonly RequestTypeStruct ReturnGoods = new RequestTypeStruct("ReturnGoods");
        public static readonly RequestTypeStruct SendGoods = new RequestTypeStruct("SendGoods");
        public static readonly RequestTypeStruct SendMessage = new RequestTypeStruct("SendMessage");
        public static readonly RequestTypeStruct SendVcode = new RequestTypeStruct("SendVcode");
        public static readonly RequestTypeStruct Sign = new RequestTypeStruct("Sign");
        public static readonly RequestTypeStruct TraceLog = new RequestTypeStruct("TraceLog");
        public static readonly RequestTypeStruct TransferFunds = new RequestTypeStruct("TransferFunds");
        public static readonly RequestTypeStruct UpdatePwd = new RequestTypeStruct("UpdatePwd");
        public static readonly RequestTypeStruct UpdateUserInfo = new RequestTypeStruct("UpdateUserInfo");
        public static readonly RequestTypeStruct UserUpgrade = new RequestTypeStruct("UserUpgrade");
        public static readonly RequestTypeStruct VerificationVCode = new RequestTypeStruct("VerificationVCode");
    }
}
