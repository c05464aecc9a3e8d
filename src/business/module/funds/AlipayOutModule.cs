/*
 * Sends a wallet balance withdrawal request to the remote service and returns the typed response
 * through the module outputs. Execute checks the context, calls OnExecute, reads the prepared
 * AlipayOutRequest from CurrentParameters and passes it to WSAgent.Invoke. It then reports SUCCESS
 * through OnExecuted, with the response stored under NIC_USERAPI_RESPONSE. Any exception inside
 * that sequence becomes failure entries and an OnException call.
 */
using cn.fennonex.desktop.fenxiao.service.business;
using FennoNex.Common.FennoNexException;
using FennoNex.Common.Util;
using System.Collections.Generic;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract.Funds;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.DomainModule;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;

namespace cn.fennonex.desktop.fenxiao.service.business.module.funds
{
    /// <summary>
    /// 余额提现到支付宝模块
    /// </summary>
    [BusinessModule(Name = "ALIPAYOUT", UserLevel = UserLevel.LOGON, Description = "钱包余额提现到支付宝", BlockType = typeof(FundsBlock))]
    public class AlipayOutModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // A null or wrong-typed context throws before the try, so this error goes straight to
            // the caller and not to OnException.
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
                // A parameter of another type becomes null here, and Invoke then fails on it.
                AlipayOutRequest outRequest = executeContext.CurrentParameters[BusinessModuleParameterKeys.NIC_USERAPI_REQUEST_PARAMETER] as AlipayOutRequest;
                // When the service returns a non-success result code, Invoke throws
                // FennoNexOperateException, and the catch below handles it.
                AlipayOutResponse outResponse = WSAgent.Invoke(RequestType.AlipayOut.Name, outRequest) as AlipayOutResponse;
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_RESPONSE, outResponse);
                #endregion

                this.OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, outputs);
            }
            catch (System.Exception ex)
            {
                // If OnExecuted itself throws, outputs still holds the response entry, and these
                // two keys are added next to it.
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_EXCEPTION_MESSAGE, ex.Message);
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_RESULT, BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(ex, string.Format("业务单元[{0}][{1}]执行失败,错误消息详细：[{2}]", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
            }
        }

    }
}
