/*
 * Places a new order. It validates the context, fills the caller's AddOrderRequest with the
 * logged-in user's name and token, ensures the coupon list is not null, sends it through WSAgent
 * as AddOrder, and passes the AddOrderResponse to OnExecuted under "orderinfo". Failures inside
 * the inner try go to OnException. The outer catch ends anything else without rethrowing,
 * including the exception for a wrong context.
 */
using System;
using System.Collections.Generic;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;
using FennoNex.Common.SOA;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    //
    // 摘要:
    //     交易相关业务
    [BusinessModuleAttribute(Name = "TRADEADD", UserLevel = model.user.UserLevel.LOGON, Description = "新增一笔订单",
        BlockType = typeof(block.TradeBlock), AllowMultipleInstance = true)]
    public class TradeAddModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext blockContext;
                if ((context != null)
                    && (context is BusinessModuleExecuteContext))
                {
                    blockContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("模块执行入参有误! 入参必须为一个BusinessModuleExecuteContext(或继承自该类型)的类型!!");
                }

                try
                {
                    OnExecute(blockContext);

                    #region 使用新的SOA框架进行处理
                    var parameters = new Dictionary<string, object>();
                    //从上下文中第一个参数(当前模块的所有请求参数)获取查询参数
                    var request = blockContext.CurrentParameters["current_request"] as AddOrderRequest;
                    // Credentials always come from the current context, replacing any values
                    // already on the request. A request that is missing or of another type makes
                    // this line throw NullReferenceException, which the inner catch reports.
                    request.UserName = blockContext.CurrentContext.UserName;// 设置用户名
                    request.Token = blockContext.CurrentContext.Token;      // 设置用户登录后的授权码
                    // An order without coupons is sent with an empty list rather than null.
                    if (request.Ord_CouponList == null)
                    {
                        request.Ord_CouponList = new List<Ord_CouponInfo>();
                    }
                    AddOrderResponse ret = WSAgent.Invoke(RequestType.AddOrder.Name, request)
                        as AddOrderResponse;

                    parameters.Add("orderinfo", ret);

                    #endregion

                    OnExecuted(blockContext, BusinessModuleExecuteResult.SUCCESS, parameters);
                }
                catch (System.Exception ex)
                {
                    OnException(ex, string.Format("业务执行过程中出现异常! BlockType = {0} Module = {1}: {2}",
                        this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), blockContext);
                }
            }
            catch(System.Exception)
            {
            }
        }
    }
}
