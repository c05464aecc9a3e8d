/*
 * Fetches all orders of the logged-in user from the GetOrderList service and returns the response
 * as ResultEntity. The module is registered with AllowMultipleInstance set. Execute validates the
 * context, calls OnExecute, stamps the stored request with the current user name and token, and
 * invokes the service through WSAgent. It then calls OnExecuted with SUCCESS. Failures inside the
 * try add ErrorMessage and a NIC_FAIL SOAStatus to the dictionary before OnException is called.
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
    [BusinessModule(Name = "TRADESEARCH",//模块名称
                UserLevel = UserLevel.LOGON,//使用的用户级别
                Description = "查询当前用户的所有订单",//处理的业务
                BlockType = typeof(TradeBlock),
                AllowMultipleInstance = true)]
    public class TradesearchModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // An invalid context is thrown before the try, so it reaches the caller rather than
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
            Dictionary<string, object> moduleParameters = new Dictionary<string, object>();
            try
            {
                this.OnExecute(executeContext);
                GetOrderListRequest request
                       = executeContext.CurrentParameters[SOARequestParameterName.Default]
                       as GetOrderListRequest;

                // A parameter that is not a GetOrderListRequest leaves request null, so this line
                // throws NullReferenceException into the catch.
                request.UserName = executeContext.CurrentContext.UserName;//赋予用户的注册名
                request.Token = executeContext.CurrentContext.Token;//赋予用户登录后的令牌

                GetOrderListResponse response
                       = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.GetOrderList.Name, request)
                       as GetOrderListResponse;

                moduleParameters.Add(BusinessModuleResultName.ResultEntity, response);
                // SUCCESS is passed directly; OnExecuted runs only after ResultEntity has been
                // added.
                this.OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, moduleParameters);
            }
            catch (Exception e)
            {
                // These keys differ from ResultEntity, so adding them cannot collide even when the
                // failure comes from OnExecuted.
                moduleParameters.Add(BusinessModuleResultName.ErrorMessage, e.Message);
                moduleParameters.Add(BusinessModuleResultName.SOAStatus, BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(e, string.Format("执行模块{0}({1})时产生异常({2})。", this.ModuleInfo.BlockType, this.ModuleInfo.Name, e.Message), executeContext);
            }
        }
    }
}
