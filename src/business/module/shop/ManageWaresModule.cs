/*
 * Module that sends a ManageWaresRequest, taken from the execution context, to the remote service
 * and hands the typed reply to OnExecuted. It is registered under ShopBlock and requires LOGON
 * level. Execute checks the context type, calls OnExecute, stamps the request with the current
 * user name and token, invokes WSAgent, and stores the reply under "Response". Any exception in
 * that sequence adds FailMessage and FailCode entries and is reported through OnException.
 */
using System;
using System.Collections.Generic;
using FennoNex.Material.DomainModule.Wares;
using cn.fennonex.desktop.fenxiao.service.business.block;
using FennoNex.Material.ServiceDataContract.Wares;
using FennoNex.Material.ServiceDataContract;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using FennoNex.Common.SOA;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModuleAttribute(Name = "MANAGEWARES", UserLevel = UserLevel.LOGON
                             , Description = "管理商品"
                             , BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class ManageWaresModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executionContext;
            // A null or wrongly typed context throws before the try block, so OnException is not
            // called for it.
            if (context != null && (context is BusinessModuleExecuteContext))
            {
                executionContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("无效的ModuleExecuteContext");
            }

            Dictionary<string, object> outputParameters = new Dictionary<string, object>();
            try
            {
                OnExecute(executionContext);
                BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                // The "as" cast yields null when the entry is not a ManageWaresRequest; the next
                // line then throws, and the catch handles that exception.
                var request = executionContext.CurrentParameters["Request"] as ManageWaresRequest;

                // These assignments replace any credentials the caller set, so the request always
                // carries the current context's user name and token.
                request.UserName = executionContext.CurrentContext.UserName;
                request.Token = executionContext.CurrentContext.Token;

                // A reply of another type becomes null through the cast and is still stored as
                // "Response".
                var response = WSAgent.Invoke(RequestType.ManageWares.Name, request) as ManageWaresResponse;


                outputParameters.Add("Response", response);

                OnExecuted(executionContext, result, outputParameters);
            }
            catch (Exception ex)
            {

                outputParameters.Add("FailMessage", ex.Message);
                outputParameters.Add("FailCode", BusinessModuleExecuteResult.NIC_FAIL);

                // The message names the block type and module name from ModuleInfo, plus the
                // exception text.
                OnException(ex, string.Format("执行业务块{0}的模块{1}出现未处理异常{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), executionContext);
            }
        }
    }
}
