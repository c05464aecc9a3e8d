/*
 * Passes a caller-supplied distribution list query to the remote service for a logged-in user and
 * returns the reply through the module pipeline. Execute validates the context. It then calls
 * OnExecute, reads the request from the current parameters, invokes the service and gives the
 * response to OnExecuted. Exceptions inside the try are reported through OnException, tagged with
 * block and module names.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModule(Name = "SEARCHSUPPLIERSHOP", UserLevel = UserLevel.LOGON,
       Description = "查询可分销商品", BlockType = typeof(ShopBlock),
       AllowMultipleInstance = true)]
    public class SearchSupplierRecommandShopModule
        : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // An invalid context throws before the try and bypasses OnException.
            if (context != null
                && context is BusinessModuleExecuteContext)
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("模块上下文不能为空");
            }

            Dictionary<string, object> executeResult = new Dictionary<string, object>();
            BusinessModuleExecuteResult moduleExecuteResult = BusinessModuleExecuteResult.SUCCESS;
            try
            {
                OnExecute(executeContext);

                // Unlike modules that stamp the session's user name and token on the request, this
                // one forwards the request exactly as the caller built it.
                GetDistributionListRequest request = executeContext.CurrentParameters["SearchSupplierRecommandRequest"] as GetDistributionListRequest;
                GetDistributionListResponse response = WSAgent.Invoke(RequestType.GetDistributionList.Name, request) as GetDistributionListResponse;
                // Holds null when the service's reply is not a GetDistributionListResponse.
                executeResult.Add("SearchSupplierRecommandResponse", response);

                OnExecuted(executeContext, moduleExecuteResult, executeResult);
            }
            catch (Exception ex)
            {
                executeResult.Add("Message", ex.Message);
                executeResult.Add("Status", BusinessModuleExecuteResult.NIC_FAIL);

                OnException(ex, string.Format("当前模块：[Block={0},Module={1}]，查询可分销商品异常：{2}",
                            this.ModuleInfo.BlockType,
                            this.ModuleInfo.Name,
                            ex.Message), executeContext);
            }
        }
    }
}
