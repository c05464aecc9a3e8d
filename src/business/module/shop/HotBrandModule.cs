/*
 * Fetches recommended brand, supplier and carousel data: it checks the execution context, takes
 * the prepared request from the parameters, stamps it with the caller's user name and token, and
 * sends it through WSAgent. Success is reported through OnExecuted with the response; any failure
 * inside the try goes to OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// Registers the module under ShopBlock for logged-on users and allows several instances.
    /// </summary>
    [BusinessModuleAttribute(
            Name = "HOTBRAND",
            UserLevel = UserLevel.LOGON,
            Description = "获取推荐品牌、供货商、轮播图URL",
            BlockType = typeof(ShopBlock),
            AllowMultipleInstance = true)]
    public class HotBrandModule : BusinessModule
    {

        protected override void Execute(Object context)
        {
            BusinessModuleExecuteContext moduleContext;
            // An invalid context throws before the try block, so it never reaches OnException.
            if (context != null && context is BusinessModuleExecuteContext)
                moduleContext = (BusinessModuleExecuteContext)context;
            else
                throw new InvalidOperationException("当前上下文无效！");

            IDictionary<string, Object> result = new Dictionary<string, object>();
            try
            {
                OnExecute(moduleContext);
                // If the "request" entry is not a QueryBrandRecommandInfoListRequest, "as" yields
                // null and the next line throws, which lands in the catch.
                var request = moduleContext.CurrentParameters["request"] as QueryBrandRecommandInfoListRequest;
                request.UserName = moduleContext.CurrentContext.UserName;
                request.Token = moduleContext.CurrentContext.Token;
                QueryBrandRecommandInfoListResponse response =
                  WSAgent.Invoke(RequestType.QueryBrandRecommandInfoList.Name, request) as QueryBrandRecommandInfoListResponse;

                // A reply of another type becomes null through "as" and is stored as is.
                result.Add("response", response);
                OnExecuted(moduleContext, BusinessModuleExecuteResult.SUCCESS, result);
            }
            catch (Exception ex)
            {
                // These entries stay in the local result; OnException receives only the exception,
                // a message naming block type and module, and the context.
                result.Add("Exception", ex.Message);
                result.Add("ExecuteResult", BusinessModuleExecuteResult.NIC_FAIL);
                OnException(ex, string.Format("业务模块 [{0}][{1}] 执行失败，失败原因：{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), moduleContext);
            }
        }
    }
}
