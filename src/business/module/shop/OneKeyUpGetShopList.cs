/*
 * Static helpers that call the remote service directly through WSAgent, outside the module Execute
 * pipeline. They cover four calls: listing recommended wares, applying for distribution, sending
 * distribution callbacks and listing distribution details. Each one builds a request, takes the
 * token from BusinessEngine.Default.CurrentContext, invokes by the request type's Name and casts
 * the reply. getShopParmeter carries the filter and paging values for getAllShop.
 */
using FennoNex.Common.SOA;
using FennoNex.Material.DomainModule.Wares;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;
using System.Collections.Generic;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    public class OneKeyUpModule
    {
        /// <summary>
        /// Returns one page of wares and reports the page count and record count through the out
        /// parameters.
        /// </summary>
        public static List<WaresWithTemplateInfo> getAllShop(out int allpage, out int allsize, getShopParmeter par)
        {
            GetOfficialRecommendedWaresListRequest request = new GetOfficialRecommendedWaresListRequest();

            request.Category = par.Category;
            request.CategoryII = par.CategoryII;
            request.IsNeedWaresDetail = par.IsNeedWaresDetail;
            request.IsOfficialRecommended = par.IsOfficialRecommended;
            request.PageIndex = par.PageIndex;
            request.PageSize = par.PageSize;
            request.Token = BusinessEngine.Default.CurrentContext.Token;
            // Unlike the other helpers, the user name comes from the parameter object while the
            // token comes from the context, so the caller must pass the matching user.
            request.UserName = par.Username;
            request.WaresIdStr = par.WaresIdStr;
            request.WaresName = par.WaresName;

           

            var response = WSAgent.Invoke(RequestType.GetOfficialRecommendedWaresList.Name, request) as GetOfficialRecommendedWaresListResponse;
          
            // If the cast yields null, reading PageCount throws a NullReferenceException; nothing
            // here catches it, so it reaches the caller.
            allpage = response.PageCount;
            allsize = response.RecordCount;

            return response.WaresInfoListPage;
        }

        /// <summary>
        /// Sends the whole list in one request, with credentials taken from the current context's
        /// User.
        /// </summary>
        public static void SendAplayWares(List<ApplyForDistributionInfo> applayList)
        {
            ApplyForDistributionRequest request = new ApplyForDistributionRequest();
            request.UserName = BusinessEngine.Default.CurrentContext.User.UserName;
            request.Token = BusinessEngine.Default.CurrentContext.Token;
            request.ApplyForDistributionList = applayList;
            var response = WSAgent.Invoke(RequestType.ApplyForDistribition.Name, request)  as ApplyForDistributionResponse;

           
        }

       

        /// <summary>
        /// Posts distribution callback records in a single request, with credentials taken from the
        /// current context.
        /// </summary>
        public static void CallBackInfo(List<DistributionWaresCallBackInfo> callback)
        {
            DistributeWaresCallbackRequest request = new DistributeWaresCallbackRequest();
            request.UserName = BusinessEngine.Default.CurrentContext.User.UserName;
            request.Token = BusinessEngine.Default.CurrentContext.Token;
            request.DistributionCallBackList = callback;

            var response = WSAgent.Invoke(RequestType.DistributeWaresCallback.Name, request) as DistributeWaresCallBackResponse;
           
        }


        public static List<DistributionDetailInfo> getFXShopList(int categoryname, string waresname, string status,  int pageindex,int pagesize, out int totalpage, out int totalsize)
        {
            GetDistributionDetailListRequest request = new GetDistributionDetailListRequest();

            request.UserName = BusinessEngine.Default.CurrentContext.User.UserName;
            request.Token = BusinessEngine.Default.CurrentContext.Token;
            // The sub-category filter is fixed at 0; callers can set only the top-level category.
            request.CategoryII = 0;
            request.Category = categoryname;
            request.WaresName = waresname;
            request.DistributionStatus = status;
            request.PageIndex = pageindex;
            request.PageSize = pagesize;

           

            var response = WSAgent.Invoke(RequestType.GetDistributionDetailList.Name, request) as GetDistributionDetailListResponse;

            totalpage = response.PageCount;

            // The total record count is read from the first item's RecordCount. For example, a
            // page of 3 items each carrying RecordCount 42 gives totalsize 42, and an empty page
            // gives 0.
            if (response.DistributionDetailList.Count > 0)
            {
                totalsize = response.DistributionDetailList[0].RecordCount;

            }
            else
            {
                totalsize = 0;
            }

            return response.DistributionDetailList;
        }
       
    }

    /// <summary>
    /// Filter and paging inputs copied field by field into GetOfficialRecommendedWaresListRequest
    /// by getAllShop.
    /// </summary>
    public class getShopParmeter
    {
        public string Username { get; set; }
        public int Category { get; set; }
        public int CategoryII { get; set; }
        public string IsNeedWaresDetail { get; set; }
        public string IsOfficialRecommended { get; set; }
        public string WaresIdStr { get; set; }
        public string WaresName { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }

    }
}
