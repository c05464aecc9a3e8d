/*
 * Fetches a single item by id from the remote service and returns the typed response through the
 * module outputs. Execute checks the context and calls OnExecute. It reads the
 * QueryWaresByIdRequest from CurrentParameters and fills in the session's user name and token. It
 * then sends the request through WSAgent.Invoke and reports SUCCESS with the response under
 * NIC_USERAPI_RESPONSE. Any exception, including a remote non-success code, becomes failure
 * entries and an OnException call.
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
    /// 商品查询模块
    /// </summary>
    [BusinessModule(Name = "QUERY", UserLevel = UserLevel.LOGON, Description = "查询单个商品信息", BlockType = typeof(ShopBlock), AllowMultipleInstance=true)]
    public class ItemQueryModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // A bad context throws before the try, so it reaches the caller directly.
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
                #region 核心业务逻辑
                QueryWaresByIdRequest queryWaresRequest = executeContext.CurrentParameters[BusinessModuleParameterKeys.NIC_USERAPI_REQUEST_PARAMETER] as QueryWaresByIdRequest;
                // The credentials always come from the session and replace any values already in
                // the request. A wrong-typed parameter becomes null and throws here, which the
                // catch handles.
                queryWaresRequest.UserName= executeContext.CurrentContext.UserName;
                queryWaresRequest.Token = executeContext.CurrentContext.Token;
                // If the body does not deserialize as QueryWaresByIdResponse, the as cast stores
                // null under the response key.
                QueryWaresByIdResponse waresResponse = WSAgent.Invoke(RequestType.QueryWaresById.Name, queryWaresRequest) as QueryWaresByIdResponse;
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_RESPONSE, waresResponse);
                #endregion

                this.OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, outputs);
            }
            catch (System.Exception ex)
            {
                // These keys hold the exception message and NIC_FAIL for whoever reads outputs
                // after OnException.
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_EXCEPTION_MESSAGE, ex.Message);
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_RESULT, BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(ex, string.Format("业务单元[{0}][{1}]执行失败,错误消息详细：[{2}]", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
            }
        }
    }
}
