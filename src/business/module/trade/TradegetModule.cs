/*
 * Fetches the details of one order: it takes a prepared GetOrderInfo request from the execution
 * context, stamps it with the current user's name and token, sends it through WSAgent and hands
 * the response to OnExecuted under "GETORDERINFO_RESPONSE". Failures inside the call path go to
 * OnException, while a missing or wrong-typed context ends the call silently.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 查看单笔订单详情
    /// </summary>
    [BusinessModuleAttribute(Name = "TRADEGET", UserLevel = UserLevel.LOGON, Description = "查看单笔订单详情", BlockType = typeof(TradeBlock))]
    public class TradegetModule : BusinessModule
    {
        /// <summary>
        /// 执行操作
        /// </summary>
        /// <param name="context"></param>
        protected override void Execute(object context)
        {
            // The outer catch swallows everything, including the context-type error thrown below
            // and any exception raised by OnException itself, so these cases produce no callback
            // at all.
            try
            {
                BusinessModuleExecuteContext cxt = null;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    cxt = context as BusinessModuleExecuteContext;
                }
                else
                {
                    throw new InvalidOperationException("模块[" + ModuleInfo.Name + "]执行时，参数上下文为空或者类型错误。");
                }

                try
                {
                    // OnExecute runs before the request is read, and the result is always SUCCESS
                    // once the service call returns without throwing.
                    OnExecute(cxt);
                    Dictionary<string, object> returnval = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    // If the parameter is not a GetOrderInfoRequest, `as` yields null and the next
                    // line throws NullReferenceException, which the inner catch passes to
                    // OnException.
                    var request = cxt.CurrentParameters["GETORDERINFO_REQUEST"] as FennoNex.Material.ServiceDataContract.Order.GetOrderInfoRequest;
                    request.UserName = cxt.CurrentContext.UserName;
                    request.Token = cxt.CurrentContext.Token;

                    var response = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.GetOrderInfo.Name, request) as FennoNex.Material.ServiceDataContract.Order.GetOrderInfoResponse;
                    returnval.Add("GETORDERINFO_RESPONSE", response);

                    OnExecuted(cxt, result, returnval);
                }
                catch (Exception e)
                {
                    // The placeholders are ordered so the module name prints before the block
                    // type, as "name~block".
                    OnException(e, string.Format("模块[{2}~{0}]查看单笔订单详情失败：{1}", ModuleInfo.BlockType, e.Message, ModuleInfo.Name), cxt);
                }
            }
            catch (Exception)
            {
                return;
            }
        }
    }
}
