/*
 * Adds a trade order for a logged-on user. AutoApply copies the execute context's parameters onto
 * a new TradeAddRequest, the session's user id and token are set after that, and the request runs
 * against the current config. The response status picks the outcome: an error status is reported
 * as ERROR_STATUS with its description and status code, and any other status reports SUCCESS with
 * the response's own field dictionary. Exceptions raised along the way go to OnException together
 * with the block type and module name.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    [BusinessModuleAttribute(
        Name = "GETWARESTRADEADD",
        UserLevel = UserLevel.LOGON,
        Description = "新增一笔订单",
        BlockType = typeof(TradeBlock),
        AllowMultipleInstance = true)]
    public class GetWaresTradeAddModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext executeContext;
                // A missing or wrongly typed context throws before OnExecute, so the module's
                // hooks never see it.
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    executeContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException(ModuleResource.ERROR_CONTEXT_NOTFOUND);
                }
                try
                {
                    OnExecute(executeContext);
                    Dictionary<string, object> resultObj = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
                    TradeAddRequest request = new TradeAddRequest();
                    // AutoApply runs before the two credential lines, so the session's user id and
                    // token win over any values supplied in the parameters.
                    request.AutoApply(executeContext.CurrentParameters);
                    request.UserId = executeContext.CurrentContext.UserId;
                    request.Token = executeContext.CurrentContext.Token;
                    TradeAddResponse response = request.Execute(executeContext.CurrentConfig);
                    // On an error status the result holds exactly two entries, ERROR_DESC and
                    // ERROR_CODE, copied from the status information.
                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                        resultObj.Add(ModuleResponseKey.ERROR_DESC, response.StatusInformation.Description);
                        resultObj.Add(ModuleResponseKey.ERROR_CODE, response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // Replaces the empty dictionary with the response's Fields, so the caller
                        // receives the parsed response values directly rather than a wrapper keyed
                        // by a module constant.
                        resultObj = response.Fields;
                    }
                    OnExecuted(executeContext, result, resultObj);
                }
                catch (Exception ex)
                {
                    OnException(ex, string.Format(ModuleResource.INFO_EXECUT_FAIL, ModuleInfo.BlockType, ModuleInfo.Name, ex.Message),
                        executeContext);
                }
            }
            catch (Exception)
            {
            }

        }
    }
}
