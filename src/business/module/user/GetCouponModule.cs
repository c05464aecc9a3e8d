/*
 * Looks up a logged-on user's exchange coupons. It takes the couponListRequest parameter, stamps
 * it with the session's user name and token, sends it through WSAgent and returns the reply under
 * couponListResponse. Errors after the context check are reported through OnException. Anything
 * that escapes, including the context-type exception thrown here, is caught by the outer handler
 * and dropped, so the caller sees no exception.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract.User;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    [BusinessModule(
        Name = "SPECIALTICKET",
        UserLevel = cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.LOGON,
        Description = "查询用户兑换券",
        BlockType = typeof(cn.fennonex.desktop.fenxiao.service.business.block.UserBlock)
        )]
    public class GetCouponModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                if (context == null || !(context is BusinessModuleExecuteContext))
                {
                    throw new InvalidOperationException("context参数类型不正确");
                }
                BusinessModuleExecuteContext currentContext = (BusinessModuleExecuteContext)context;
                try
                {
                    base.OnExecute(currentContext);
                    Dictionary<string, object> executeResult = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;


                    // When the entry is null or not a GetCouponListRequest, mRequest is null and
                    // the next line throws NullReferenceException, which the inner catch hands to
                    // OnException.
                    GetCouponListRequest mRequest = currentContext.CurrentParameters["couponListRequest"] as GetCouponListRequest;
                    // User name and token are overwritten from the session context, so any values
                    // the caller set are replaced.
                    mRequest.UserName = currentContext.CurrentContext.UserName;
                    mRequest.Token = currentContext.CurrentContext.Token;
                    GetCouponListResponse mResponse
                        = WSAgent.Invoke(RequestType.GetCouponList.Name, mRequest) as GetCouponListResponse;
                    executeResult.Add("couponListResponse", mResponse);//兑换券查询结果

                    base.OnExecuted(currentContext, result, executeResult);
                }
                catch (Exception ex)
                {
                    base.OnException(ex, string.Format("加载模块{0}-{1}异常，错误信息:{2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), currentContext);
                }
            }
            //转换类型失败
            catch (Exception)
            {

            }
        }
    }
}
