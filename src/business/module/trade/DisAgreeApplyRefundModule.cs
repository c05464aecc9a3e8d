/*
 * Refuses a refund application for one order through the remote service. Execute takes the
 * DisAgreeApplyRefundRequest from the context parameters and stamps it with the current session's
 * user name and token. It then invokes the DisAgreeApplyRefund service through WSAgent and passes
 * the response to OnExecuted under GlobalParameters.DISAGREE_APPLY_REFUND. Exceptions raised after
 * OnExecute are reported through OnException with the block type, module name and message.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// The attribute registers this module as DisAgreeApplyRefund in TradeBlock, with
    /// UserLevel.LOGON.
    /// </summary>
    [BusinessModule(Name = "DisAgreeApplyRefund", UserLevel = UserLevel.LOGON, Description = "单笔订单拒绝退款协议", BlockType = typeof(TradeBlock))]
    public class DisAgreeApplyRefundModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                if (context is BusinessModuleExecuteContext)
                {
                    BusinessModuleExecuteContext executeContext = (BusinessModuleExecuteContext)context;
                    try
                    {
                        this.OnExecute(executeContext);

                        Dictionary<String, Object> executeResults = new Dictionary<String, Object>();
                        BusinessModuleExecuteResult moduleResult = BusinessModuleExecuteResult.SUCCESS;

                        // If the stored parameter is missing as this type, request is null and the
                        // next line throws NullReferenceException, which the inner catch passes to
                        // OnException.
                        DisAgreeApplyRefundRequest request = executeContext.CurrentParameters[GlobalParameters.DISAGREE_APPLY_REFUND_REQUEST] as DisAgreeApplyRefundRequest;
                        // UserName and Token always come from CurrentContext and overwrite
                        // whatever the caller put in the request.
                        request.UserName = executeContext.CurrentContext.UserName;
                        request.Token = executeContext.CurrentContext.Token;

                        // The reply is cast with `as`, so a reply of any other type is stored and
                        // passed on as null.
                        DisAgreeApplyRefundResponse disagreeApplyRefundResponse = WSAgent.Invoke(
                            RequestType.DisAgreeApplyRefund.Name,
                            request) as DisAgreeApplyRefundResponse;
                        executeResults.Add(GlobalParameters.DISAGREE_APPLY_REFUND, disagreeApplyRefundResponse);

                        this.OnExecuted(executeContext, moduleResult, executeResults);
                    }
                    catch (Exception ex)
                    {
                        // OnException gets the exception, a three-line CR LF message with block
                        // type, module name and text, and the context.
                        this.OnException(ex, String.Format("Type:{0}\r\nModule:{1}\r\nMessage:{2}",
                            this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
                    }
                }
                else
                {
                    throw new InvalidOperationException("DisAgreeApplyRefundModule.Execute 的第1参数不是BusinessModuleExecuteContext类型!");
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
