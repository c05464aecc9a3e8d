/*
 * Marked by its attribute as the UPDATEINFO module of UserBlock. It stamps a prebuilt user-info
 * update request with the current context's user name and token, then sends it through WSAgent
 * under UpdateUserInfo. The response is stored under the response key and handed to OnExecuted
 * with SUCCESS. Exceptions after the context check go to OnException. An outer empty catch
 * swallows the rest.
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
    /// 产品:修改用户信息接口
    /// 
    /// 返回成功时：
    /// 用户登陆：cn.fennonex.desktop.fenxiao.service.business.block.UserBlock,LOGON,UPDATEINFO
    /// </summary>
    [BusinessModuleAttribute(Name = "UPDATEINFO",
        Description = "修改用户信息接口",
        BlockType = typeof(UserBlock),
        UserLevel=UserLevel.LOGON)]
    public class UpdateInfoModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                // This is thrown inside the outer try, whose empty catch swallows it, so a bad
                // context returns without reporting anything.
                if (context == null
                    || !(context is BusinessModuleExecuteContext))
                {
                    throw new System.InvalidOperationException("Module#execute:BusinessModuleExecuteContext");
                }

                var thisContext = (BusinessModuleExecuteContext)context;

                try
                {
                    OnExecute(thisContext);

                    //创建一个结果集
                    System.Collections.Generic.Dictionary<string, object> collection
                        = new System.Collections.Generic.Dictionary<string, object>();

                    var moduleStatus = BusinessModuleExecuteResult.SUCCESS;

                    #region 调用业务逻辑
                    var request = thisContext.CurrentParameters[RESTfulServiceConsumer.KeyForRequest] as UpdateUserInfoRequest;
                    // The context's UserName and Token overwrite the request's own. If the
                    // parameter was missing or of another type, request is null here and the
                    // resulting NullReferenceException goes to OnException.
                    request.UserName = thisContext.CurrentContext.UserName;
                    request.Token = thisContext.CurrentContext.Token;
                    var response = WSAgent.Invoke(RequestType.UpdateUserInfo.Name, request) as UpdateUserInfoResponse;
                    #endregion

                    collection.Add(BusinessModuleExecuteContext.KeyForResponse, response);
                    OnExecuted(thisContext, moduleStatus, collection);
                }
                catch (System.Exception e)
                {
                    OnException(e, string.Format("执行模块[{0}.{1}]时发生异常:{2}", ModuleInfo.BlockType, ModuleInfo.Name, e.Message), thisContext);

                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
