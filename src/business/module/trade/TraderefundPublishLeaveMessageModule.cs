/*
 * Posts a leave-message request for a single order's refund to the remote service on behalf of the
 * logged-in user. The inner flow calls OnExecute and reads the request from the current
 * parameters. It stamps the request with the session's user name and token, invokes the service
 * and hands the response to OnExecuted. Inner failures go to OnException. An outer catch absorbs
 * everything else, including the invalid-context exception and anything OnException throws, so
 * Execute never propagates an exception.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    [BusinessModule(Name = "TRADEREFUNDPUBLISH", UserLevel = UserLevel.LOGON, Description = "单笔订单申请退款发表留言", BlockType = typeof(TradeBlock))]
    public class TraderefundPublishLeaveMessageModule
        : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext executeContext;
                // The exception thrown for a bad context is caught by the outer handler and goes
                // no further.
                if (context != null
                    && context is BusinessModuleExecuteContext)
                {
                    executeContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("模块上下文不能为空");
                }

                try
                {
                    OnExecute(executeContext);

                    Dictionary<string, object> executeResult = new Dictionary<string, object>();
                    BusinessModuleExecuteResult moduleExecuteResult = BusinessModuleExecuteResult.SUCCESS;

                    // The parameter key is spelled with a lower-case m; a missing or mistyped
                    // entry makes the as-cast null and the next line throws into the inner catch.
                    SendMessageRequest request = executeContext.CurrentParameters["SendmessageRequest"] as SendMessageRequest;
                    request.UserName = executeContext.CurrentContext.UserName;
                    request.Token = executeContext.CurrentContext.Token;
                    SendMessageResponse response = WSAgent.Invoke(RequestType.SendMessage.Name, request) as SendMessageResponse;

                    executeResult.Add("SendMessageResponse", response);

                    OnExecuted(executeContext, moduleExecuteResult, executeResult);
                }
                catch (Exception ex)
                {

                    OnException(ex, string.Format("当前模块：[Block={0},Module={1}]，退款异常：{2}",
                            this.ModuleInfo.BlockType,
                            this.ModuleInfo.Name,
                            ex.Message), executeContext);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
