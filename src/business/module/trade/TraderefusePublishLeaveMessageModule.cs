/*
 * Sends a refund message for one order: it takes a prepared SendMessage request from the context,
 * fills in the logged-on user's name and token, invokes the service through WSAgent and returns
 * the response under "SENDMESSAGE_RESPONSE" via OnExecuted. Errors from the call go to
 * OnException, and a null or wrong-typed context is dropped without any callback.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 单笔订单退款发表留言凭证
    /// </summary>
    [BusinessModuleAttribute(Name = "TRADEREFUSEPUBLISH", UserLevel = UserLevel.LOGON, Description = "单笔订单退款发表留言凭证", BlockType = typeof(TradeBlock))]
    public class TraderefusePublishLeaveMessageModule : BusinessModule
    {
        /// <summary>
        /// 执行操作
        /// </summary>
        /// <param name="context"></param>
        protected override void Execute(object context)
        {
            // Anything thrown here that the inner catch does not handle, such as the context check
            // below or a failure inside OnException, is discarded.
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
                    OnExecute(cxt);
                    Dictionary<string, object> returnval = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    // The caller must put a SendMessageRequest under "SENDMESSAGE_REQUEST"; any
                    // other type becomes null and fails on the next line inside the inner try.
                    var request = cxt.CurrentParameters["SENDMESSAGE_REQUEST"] as FennoNex.Material.ServiceDataContract.Order.SendMessageRequest;
                    request.UserName = cxt.CurrentContext.UserName;
                    request.Token = cxt.CurrentContext.Token;

                    // A response of another type is cast to null and still added, so the callback
                    // can receive a null value.
                    var response = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.SendMessage.Name, request) as FennoNex.Material.ServiceDataContract.Order.SendMessageResponse;
                    returnval.Add("SENDMESSAGE_RESPONSE", response);

                    // The result passed on stays SUCCESS, since only a thrown exception changes
                    // the path.
                    OnExecuted(cxt, result, returnval);
                }
                catch (Exception e)
                {
                    OnException(e, string.Format("模块[{2}~{0}]发表订单退款留言失败：{1}", ModuleInfo.BlockType, e.Message, ModuleInfo.Name), cxt);
                }
            }
            catch (Exception)
            {
                return;
            }
        }
    }
}
