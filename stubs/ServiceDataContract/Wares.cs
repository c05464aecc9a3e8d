// Stand-in for the outside contract library FennoNex.Material.ServiceDataContract.Wares: the wares and distribution
// requests and responses, with the members the service layer sets or reads.
using System.Collections.Generic;
using FennoNex.Material.DomainModule.Wares;

namespace FennoNex.Material.ServiceDataContract.Wares
{
    public class QueryBrandRecommandInfoListRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class QueryBrandRecommandInfoListResponse
    {
    }

    public class QueryRecommandInfoListRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class QueryRecommandInfoListResponse
    {
    }

    public class AddWaresRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
        public string Title { get; set; }
    }

    public class AddWaresResponse
    {
    }

    public class QueryWaresByIdRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class QueryWaresByIdResponse
    {
    }

    public class QueryWaresListByCategoryRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class QueryWaresListByCategoryResponse
    {
    }

    public class ManageWaresRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class ManageWaresResponse
    {
    }

    public class QueryUserWaresListRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class QueryUserWaresListResponse
    {
        public List<WaresWithTemplateInfo> WaresInfoList { get; set; }
    }

    public class QueryWarseByConditionListRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class QueryWarseByConditionListResponse
    {
    }

    public class GetDistributionListRequest
    {
    }

    public class GetDistributionListResponse
    {
    }

    public class GetDistributionedWaresListRequest
    {
    }

    public class GetDistributionedWaresListResponse
    {
    }

    public class GetOfficialRecommendedWaresListRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
        public int Category { get; set; }
        public int CategoryII { get; set; }
        public string IsNeedWaresDetail { get; set; }
        public string IsOfficialRecommended { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string WaresIdStr { get; set; }
        public string WaresName { get; set; }
    }

    public class GetOfficialRecommendedWaresListResponse
    {
        public int PageCount { get; set; }
        public int RecordCount { get; set; }
        public List<WaresWithTemplateInfo> WaresInfoListPage { get; set; }
    }

    public class GetDistributionDetailListRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
        public int Category { get; set; }
        public int CategoryII { get; set; }
        public string WaresName { get; set; }
        public string DistributionStatus { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }

    public class GetDistributionDetailListResponse
    {
        public int PageCount { get; set; }
        public List<DistributionDetailInfo> DistributionDetailList { get; set; }
    }

    public class ApplyForDistributionRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
        public List<ApplyForDistributionInfo> ApplyForDistributionList { get; set; }
    }

    public class ApplyForDistributionResponse
    {
    }

    public class DistributeWaresCallbackRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
        public List<DistributionWaresCallBackInfo> DistributionCallBackList { get; set; }
    }

    public class DistributeWaresCallBackResponse
    {
    }
}
