/*
 * Activates a user account through the remote service for normal-level users. Execute checks the
 * context, calls OnExecute, and passes the ActivatesRequest from CurrentParameters to
 * WSAgent.Invoke. On return it reports SUCCESS through OnExecuted. No response data goes into
 * outputs, so success is signalled only by Invoke returning without an exception. Any failure,
 * including a non-success code from the service, becomes NIC_FAIL and message entries and an
 * OnException call.
 */
using cn.fennonex.desktop.fenxiao.service.business;
using FennoNex.Common.FennoNexException;
using FennoNex.Common.Util;
using System.Collections.Generic;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;
using FennoNex.Material.DomainModule;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 捷易通用户激活
    /// </summary>
    [BusinessModule(Name = "JYTUERACTIVE", UserLevel = UserLevel.NORMAL, Description = "捷易通用户激活", BlockType = typeof(UserBlock))]
    public class JYTUserActiveModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // A bad context throws before the try, so OnException never sees it.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = context as BusinessModuleExecuteContext;
            }
            else
            {
                throw new System.InvalidOperationException("必须有业务单元执行上下文BusinessModuleExecuteContext参数");
            }

            Dictionary<string, object> outputs = new Dictionary<string, object>();
            // Result is never changed below, so only SUCCESS or the exception path can follow.
            BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
            try
            {
                this.OnExecute(executeContext);
                #region 核心业务逻辑
                //构造激活请求参数并发起请求
                ActivatesRequest activateUserRequest = executeContext.
                    CurrentParameters[BusinessModuleParameterKeys.NIC_USERAPI_REQUEST_PARAMETER] as ActivatesRequest;
                // The response is not stored, so outputs stays empty on the success path.
                var activateResult = WSAgent.Invoke(RequestType.Activates.Name, activateUserRequest) as ActivatesResponse;
                #endregion

                this.OnExecuted(executeContext, result, outputs);
            }
            catch (System.Exception ex)
            {
                // These entries are the only outputs this module ever fills.
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_EXCEPTION_MESSAGE, ex.Message);
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_RESULT, BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(ex, string.Format("业务单元[{0}][{1}]执行失败,错误消息详细：[{2}]",
                    this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
            }
        }

    }
}
