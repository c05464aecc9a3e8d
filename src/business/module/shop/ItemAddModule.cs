/*
 * Publishes a new item for a supplier-level user through the remote service. Execute checks the
 * context, calls OnExecute, and takes the AddWaresRequest from CurrentParameters. It stamps the
 * request with the session's user name and token, then sends it through WSAgent.Invoke. On success
 * the outputs carry the response and the item title, and both are passed to OnExecuted. Any
 * exception becomes failure entries and an OnException call.
 */
using cn.fennonex.desktop.fenxiao.service.business;
using FennoNex.Common.FennoNexException;
using FennoNex.Common.Util;
using System.Collections.Generic;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract.Wares;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.DomainModule;
using FennoNex.Material.ServiceDataContract.Funds;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.model.shop;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 商品发布模块
    /// </summary>
    [BusinessModule(Name = "ADD", UserLevel = UserLevel.SUPPLY, Description = "发布一个新商品", BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class ItemAddModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // A bad context throws outside the try, so it bypasses OnException.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = context as BusinessModuleExecuteContext;
            }
            else
            {
                throw new System.InvalidOperationException("必须有业务单元执行上下文BusinessModuleExecuteContext参数");
            }

            Dictionary<string, object> outputs = new Dictionary<string, object>();
            try
            {
                this.OnExecute(executeContext);
                // Nothing in this method changes result, so a normal return always reports
                // SUCCESS.
                BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
                #region 核心业务逻辑
                AddWaresRequest addWaresRequest = executeContext.CurrentParameters[BusinessModuleParameterKeys.NIC_USERAPI_REQUEST_PARAMETER] as AddWaresRequest;
                // The user name and token always come from the current session and replace any
                // values already in the request. A wrong-typed parameter becomes null and throws
                // NullReferenceException here, which the catch handles.
                addWaresRequest.UserName = executeContext.CurrentContext.UserName;
                addWaresRequest.Token = executeContext.CurrentContext.Token;
                AddWaresResponse addWaresResponse = WSAgent.Invoke(RequestType.AddWares.Name, addWaresRequest) as AddWaresResponse;
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_RESPONSE, addWaresResponse);
                // The item title is sent under COMMAND_EXECUTE_WAIT_MESSAGE, next to the response.
                outputs.Add(BusinessModuleParameterKeys.COMMAND_EXECUTE_WAIT_MESSAGE, addWaresRequest.Title);
                #endregion

                this.OnExecuted(executeContext, result, outputs);
            }
            catch (System.Exception ex)
            {
                // Failure entries carry the exception text and NIC_FAIL. They are added even if
                // the response entries were already stored.
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_EXCEPTION_MESSAGE, ex.Message);
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_RESULT, BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(ex, string.Format("业务单元[{0}][{1}]执行失败,错误消息详细：[{2}]", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
            }
        }
    }
}
