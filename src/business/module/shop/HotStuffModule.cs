/*
 * Sends a logged-in user's request for recommended goods to the remote service and passes the
 * reply to the module pipeline. Execute first checks the context. It then calls OnExecute and
 * takes the caller's request from the current parameters. It stamps that request with the
 * session's user name and token, invokes the service and hands the response to OnExecuted. Any
 * exception inside the try is reported through OnException with the block and module names.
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
    [BusinessModule(Name = "HOTSTUFF", UserLevel = UserLevel.LOGON,
        Description = "查询推荐商品", BlockType = typeof(ShopBlock),
        AllowMultipleInstance = true)]
    public class HotStuffModule
        : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // A null or foreign context throws here, before the try, so neither OnExecute nor
            // OnException runs for it.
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

                // If the parameter is missing or of another type, the as-cast yields null and the
                // next line throws, which the catch below handles.
                QueryRecommandInfoListRequest request = executeContext.CurrentParameters["QueryRecommandInfoListRequest"] as QueryRecommandInfoListRequest;
                request.UserName = executeContext.CurrentContext.UserName;
                request.Token = executeContext.CurrentContext.Token;
                QueryRecommandInfoListResponse response = WSAgent.Invoke(RequestType.QueryRecommandInfoList.Name, request) as QueryRecommandInfoListResponse;
                // The reply goes in under a key that differs from the request's name; it is null
                // when the service returns another type.
                executeResult.Add("QueryHotStuffListResponse", response);

                OnExecuted(executeContext, moduleExecuteResult, executeResult);
            }
            catch (Exception ex)
            {
                executeResult.Add("Message", ex.Message);
                executeResult.Add("Status", BusinessModuleExecuteResult.NIC_FAIL);

                OnException(ex, string.Format("当前模块：[Block={0},Module={1}]，查询分销商品异常：{2}",
                            this.ModuleInfo.BlockType,
                            this.ModuleInfo.Name,
                            ex.Message), executeContext);
            }


        }
    }
}
