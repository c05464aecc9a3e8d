/*
 * Marked by its attribute as the VIEWCOUPON module of UserBlock for logged-on users. It sends a
 * prebuilt coupon-list request through WSAgent under GetCouponList. OnExecute runs first, the
 * response is stored under the response key, and OnExecuted is called with SUCCESS. Failures
 * inside that sequence go to OnException with the block type and module name.
 */
using FennoNex.Common.SOA;

using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 产品:查看用户兑换券
    /// 返回成功时：
    /// 用户登陆：cn.fennonex.desktop.fenxiao.service.business.block.UserBlock,LOGON,VIEWCOUPON
    /// </summary>
    [BusinessModuleAttribute(Name = "VIEWCOUPON",
        Description = "查看用户兑换券",
        BlockType = typeof(UserBlock),
        UserLevel=UserLevel.LOGON)]
    public class ViewCouponModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            // This is thrown before the try, so the caller sees a missing or wrong context
            // directly.
            if (context == null
                || !(context is BusinessModuleExecuteContext))
            {
                throw new System.InvalidOperationException("Module#execute:BusinessModuleExecuteContext");
            }
            //创建一个结果集
            System.Collections.Generic.Dictionary<string, object> collection
                = new System.Collections.Generic.Dictionary<string, object>();
            var thisContext = (BusinessModuleExecuteContext)context;
            try
            {
                OnExecute(thisContext);
                var moduleStatus = BusinessModuleExecuteResult.SUCCESS;

                #region 调用业务逻辑
                // No UserName or Token is copied from the context here. The request is sent
                // exactly as it arrives in the parameters.
                var request = thisContext.CurrentParameters[RESTfulServiceConsumer.KeyForRequest] as GetCouponListRequest;
                var response = WSAgent.Invoke(RequestType.GetCouponList.Name, request) as GetCouponListResponse;
                #endregion

                collection.Add(BusinessModuleExecuteContext.KeyForResponse, response);
                OnExecuted(thisContext, moduleStatus, collection);
            }
            catch (System.Exception e)
            {
                collection.Add(BusinessModuleExecuteContext.KeyForResponseStatus, BusinessModuleExecuteResult.NIC_FAIL);
                collection.Add(BusinessModuleExecuteContext.KeyForResponseStatusDescription, e.Message);

                // Any failure from OnExecute, Invoke, the collection insert or OnExecuted ends
                // here.
                OnException(e, string.Format("执行模块[{0}.{1}]时发生异常:{2}", ModuleInfo.BlockType, ModuleInfo.Name, e.Message), thisContext);

            }
        }
    }
}
