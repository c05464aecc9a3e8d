/*
 * Fetches the list of refund messages for the logged-in user by invoking the GetMessageInfoList
 * service, and returns the full response as ResultEntity. Execute validates the context and calls
 * OnExecute. It then stamps the stored GetMessageInfoListRequest with the current user name and
 * token before the WSAgent call, and reports SUCCESS through OnExecuted. Errors in the inner try
 * are reported via OnException. The outer try has an empty catch, so no exception leaves Execute.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.business.block;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model.user;
using System.Web;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;
using FennoNex.Common.SOA.Client;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    [BusinessModule(Name = "TRADERFLIST",//模块名称
                  UserLevel = UserLevel.LOGON,//使用的用户级别
                  Description = "查看退款信息列表",//处理的业务
                  BlockType = typeof(TradeBlock))]
    public class TraderflistModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext executeContext;
                // Because this check is inside the outer try, an invalid or null context is caught
                // and discarded, and no OnException call is made for it.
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

                    GetMessageInfoListRequest request
                            = executeContext.CurrentParameters[SOARequestParameterName.Default]
                            as GetMessageInfoListRequest;
                    
                    // These two assignments need a request of the expected type; a mismatched
                    // parameter leaves request null and throws here into the inner catch.
                    request.UserName = executeContext.CurrentContext.UserName;//赋予用户的注册名
                    request.Token = executeContext.CurrentContext.Token;//赋予用户登录后的令牌

                    GetMessageInfoListResponse response
                            = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.GetMessageInfoList.Name, request)
                            as GetMessageInfoListResponse;

                    // The response goes into the dictionary as is. Because result is never changed
                    // from SUCCESS, OnExecuted always receives SUCCESS when it is reached.
                    moduleParameters.Add(BusinessModuleResultName.ResultEntity, response);
                    this.OnExecuted(executeContext, result, moduleParameters);
                }
                catch (Exception e)
                {
                    // The message fills {0} with ModuleInfo.BlockType, {1} with ModuleInfo.Name
                    // and {2} with the exception text.
                    this.OnException(e, string.Format("执行模块{0}({1})时产生异常({2})。", this.ModuleInfo.BlockType, this.ModuleInfo.Name, e.Message), executeContext);
                }
            }
            catch (Exception)
            {
            }

        }
    }
}
