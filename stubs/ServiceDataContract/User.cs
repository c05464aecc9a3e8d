// Stand-in for the outside contract library FennoNex.Material.ServiceDataContract.User: the user requests and
// responses, with the members the service layer sets or reads.
using System.Collections.Generic;
using FennoNex.Material.DomainModule;

namespace FennoNex.Material.ServiceDataContract.User
{
    public class LogonRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class LogonResponse
    {
        public string Token { get; set; }
        public string UserName { get; set; }
        public string UserId { get; set; }
        public int UserLevelInt { get; set; }
        public UserInfo User { get; set; }
    }

    public class RegisterUserRequest
    {
    }

    public class RegisterUserResponse
    {
    }

    public class SendVcodeRequest
    {
    }

    public class SendVcodeResponse
    {
    }

    public class VerificationVCodeRequest
    {
    }

    public class VerificationVCodeResponse
    {
    }

    public class ActivatesRequest
    {
    }

    public class ActivatesResponse
    {
    }

    public class GetCurrentVersionRequest
    {
    }

    public class GetCurrentVersionResponse
    {
    }

    public class QueryUserInfoRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class QueryUserInfoResponse
    {
        public UserInfo UserInfo { get; set; }
    }

    public class LogoutRequest
    {
    }

    public class LogoutResponse
    {
    }

    public class UserUpgradeRequest
    {
    }

    public class UserUpgradeResponse
    {
    }

    public class UpdateUserInfoRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class UpdateUserInfoResponse
    {
    }

    public class UpdatePwdRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class UpdatePwdResponse
    {
    }

    public class GetCouponListRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class GetCouponListResponse
    {
    }

    public class GetCouponUseListRequest
    {
    }

    public class GetCouponUseListResponse
    {
    }

    public class BuyBindCountRequest
    {
    }

    public class BindJYTRequest
    {
    }

    public class BindJYTResponse
    {
    }

    public class GetVersionSwitchQuestionListRequest
    {
    }

    public class GetVersionSwitchQuestionListResponse
    {
        public List<VersionSwitchQuestionInfo> VersionSwitchQuestionInfoList { get; set; }
    }

    public class BuyActiveCodeRequest
    {
    }

    public class BuyActiveCodeResponse
    {
    }

    public class GetNoticeListRequest
    {
    }

    public class GetNoticeListResponse
    {
    }

    public class GetActiveCodeListRequest
    {
    }

    public class GetActiveCodeListResponse
    {
        public List<ActivateInfo> ActivateInfoList { get; set; }
    }

    public class SignRequest
    {
    }

    public class SignResponse
    {
    }
}
