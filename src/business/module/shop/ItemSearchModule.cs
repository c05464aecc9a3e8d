/*
 * Runs a goods search for a logged-on user of the shop block. It takes a prepared category query
 * from the execute context's parameters, stamps it with the session's user name and token, and
 * sends it through WSAgent under the QueryWaresListByCategory request name. The typed reply is
 * handed to OnExecuted inside a result dictionary. A failure during that work goes to OnException
 * with a message built from the block type, module name and exception text.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;
using System;
using System.Collections.Generic;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModuleAttribute(
        Name = "SEARCH",
        UserLevel = UserLevel.LOGON,
        Description = "搜索指定商品信息",
        BlockType = typeof(ShopBlock),
        AllowMultipleInstance = true)]
    public class ItemSearchModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext executeContext;
                // A null context, or one of another type, is rejected before OnExecute, so no
                // lifecycle hook runs for it.
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    executeContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException(ModuleResource.ERROR_CONTEXT_NOTFOUND);
                }
                Dictionary<string, object> resultObj = new Dictionary<string, object>();
                try
                {
                    OnExecute(executeContext);
                    // The caller must store a QueryWaresListByCategoryRequest under this key; any
                    // other type becomes null through the as cast, and the next line then throws
                    // into the catch below.
                    QueryWaresListByCategoryRequest request = executeContext.CurrentParameters[ModuleParam.ITEM_SEARCH_REQUEST] as QueryWaresListByCategoryRequest;
                    // Credentials always come from the session context and replace whatever the
                    // caller put on the request.
                    request.UserName = executeContext.CurrentContext.UserName;
                    request.Token = executeContext.CurrentContext.Token;
                    QueryWaresListByCategoryResponse response = WSAgent.Invoke(
                         RequestType.QueryWaresListByCategory.Name,
                         request) as QueryWaresListByCategoryResponse;
                    resultObj.Add(ModuleResponseKey.ITEM_SEARCH_RESPONSE, response);
                    // The reply is not inspected here: it is passed through under
                    // ITEM_SEARCH_RESPONSE and the module reports SUCCESS.
                    OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, resultObj);
                }
                catch (Exception ex)
                {
                    resultObj.Add(ModuleResponseKey.EXCEPTION, ex.Message);
                    resultObj.Add(ModuleResponseKey.RESULT, BusinessModuleExecuteResult.NIC_FAIL);
                    OnException(ex, String.Format(ModuleResource.INFO_EXECUT_FAIL, ModuleInfo.BlockType, ModuleInfo.Name, ex.Message),
                        executeContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
