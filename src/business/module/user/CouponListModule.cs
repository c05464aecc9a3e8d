/*
 * Looks up the usage records of exchange coupons for a logged-on user. It reads a ready
 * GetCouponUseListRequest from the execute context's parameters, invokes the GetCouponUseList
 * service through WSAgent, and returns the typed reply to OnExecuted under
 * GET_COUPON_USE_LIST_RESPONSE with SUCCESS. Errors inside that work go to OnException with a
 * formatted message.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;
using System;
using System.Collections.Generic;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    //兑换券使用记录查询
    [BusinessModuleAttribute(
    Name = "COUPONLIST",
    UserLevel = UserLevel.LOGON,
    Description = "兑换券使用记录查询",
    BlockType = typeof(UserBlock))]
    public class CouponListModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // This check sits outside any try, so an invalid context makes the
            // InvalidOperationException propagate to whoever called Execute.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException(ModuleResource.ERROR_CONTEXT_NOTFOUND);
            }
            Dictionary<string, object> resultObj = new Dictionary<string, object>();
            try
            {
                OnExecute(executeContext);
                // The request is sent as the caller built it; no user name or token from the
                // session is added here.
                GetCouponUseListRequest request = executeContext.CurrentParameters[UserModuleParamKey.GET_COUPON_USE_LIST_REQUEST] as GetCouponUseListRequest;
                GetCouponUseListResponse response = WSAgent.Invoke(
                     RequestType.GetCouponUseList.Name,
                     request) as GetCouponUseListResponse;
                resultObj.Add(UserModuleResponseKey.GET_COUPON_USE_LIST_RESPONSE, response);

                OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, resultObj);
            }
            catch (Exception ex)
            {
                // The exception text and a NIC_FAIL marker are written under the user-module keys
                // before OnException is called.
                resultObj.Add(UserModuleResponseKey.EXCEPTION, ex.Message);
                resultObj.Add(UserModuleResponseKey.RESULT, BusinessModuleExecuteResult.NIC_FAIL);
                OnException(ex, String.Format(ModuleResource.INFO_EXECUT_FAIL, ModuleInfo.BlockType, ModuleInfo.Name, ex.Message),
                    executeContext);
            }
        }
    }
}
