/*
 * Asks the trade service whether an order's goods match, for a logged-on user. It fills an
 * ItemQueryByidRequest from the execute context's parameters with AutoApply, overrides the user id
 * and token from the session, and executes the request against the current config. A response with
 * an error status is reported as ERROR_STATUS with an empty result dictionary. Otherwise the
 * response's Fields become the result, reported as SUCCESS.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using System;
using System.Collections.Generic;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    //查询订单商品是否匹配
    [BusinessModuleAttribute(
    Name = "ITEMQUERYBYTID",
    UserLevel = UserLevel.LOGON,
    Description = "查询订单商品是否匹配",
    BlockType = typeof(TradeBlock))]
    public class ItemQueryByIdModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext executeContext;
                // An absent or mistyped context is rejected before OnExecute runs.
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
                    ItemQueryByidRequest request = new ItemQueryByidRequest();
                    // Parameters are applied first; the session credentials set next take
                    // precedence over any UserId or Token among them.
                    request.AutoApply(executeContext.CurrentParameters);
                    request.UserId = executeContext.CurrentContext.UserId;
                    request.Token = executeContext.CurrentContext.Token;
                    ItemQueryByidResponse response = request.Execute(executeContext.CurrentConfig);
                    // Unlike the order-add module, an error status here copies neither the
                    // description nor the status code, so the caller sees only the ERROR_STATUS
                    // result.
                    if (response.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                    }
                    else
                    {
                        // On success the dictionary is the response's own field set, holding
                        // whatever keys the response parsed.
                        resultObj = response.Fields;
                    }
                    OnExecuted(executeContext, result, resultObj);
                }
                catch (Exception ex)
                {
                    // The failure message combines the block type, the module name and the
                    // exception text through the INFO_EXECUT_FAIL format.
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
