/*
 * Sends a single-order agree-refund request to the AgreeApplyRefund service on behalf of the
 * logged-in user, and returns the response as ResultEntity. Execute validates the context and
 * calls OnExecute. It then copies the current user name and token onto the stored request and
 * invokes the service through WSAgent. Finally it calls OnExecuted with SUCCESS. Errors in the
 * inner try go to OnException, and the outer try silently absorbs everything else.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;
using FennoNex.Common.SOA.Client;
namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    [BusinessModule(Name = "AgreeApplyRefund",//模块名称
                 UserLevel = UserLevel.LOGON,//使用的用户级别
                  Description = "单笔订单同意退款协议",//处理的业务
                 BlockType = typeof(TradeBlock))]
    public class AgreeApplyRefundModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext executeContext;
                // This check sits inside the outer try. A null or wrong context is therefore
                // caught by the empty catch at the end, and Execute returns without calling
                // OnException.
                if (context != null
                        && context is BusinessModuleExecuteContext)
                {
                    executeContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("传入的BusinessModuleExecuteContext对象有误。");
                }

                try
                {

                    this.OnExecute(executeContext);
                    Dictionary<string, object> moduleParameters = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    AgreeApplyRefundRequest request
                            = executeContext.CurrentParameters[SOARequestParameterName.Default]
                            as AgreeApplyRefundRequest;

                    // If the stored parameter is not an AgreeApplyRefundRequest, request is null
                    // and this assignment throws NullReferenceException, which the inner catch
                    // reports.
                    request.UserName = executeContext.CurrentContext.UserName;//赋予用户的注册名
                    request.Token = executeContext.CurrentContext.Token;//赋予用户登录后的令牌

                    AgreeApplyRefundResponse response
                            = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.AgreeApplyRefund.Name, request)
                            as AgreeApplyRefundResponse;

                    // The whole response object is stored, not a field taken from it, and a null
                    // response is stored without error.
                    moduleParameters.Add(BusinessModuleResultName.ResultEntity, response);
                    this.OnExecuted(executeContext, result, moduleParameters);
                }
                catch (Exception e)
                {
                    // Any exception thrown by OnException itself also ends in the empty outer
                    // catch.
                    this.OnException(e, string.Format("执行模块{0}({1})时产生异常({2})。", this.ModuleInfo.BlockType, this.ModuleInfo.Name, e.Message), executeContext);
                }
            }
            catch (Exception)
            {
            }

        }
    }
}
