/*
 * Logs the current user out in single-instance mode. On the worker thread it sends the
 * LogoutRequest found in the parameters to the service through WSAgent. It then clears the user,
 * token, user id and level held in the shared Context, reports success and refreshes the engine.
 * Any exception inside the try is reported through OnException with the execution context as
 * executor.
 */
namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    using System;
    using System.Collections.Generic;

    using cn.fennonex.desktop.fenxiao.service.business.block;
    using cn.fennonex.desktop.fenxiao.service.model;
    using cn.fennonex.desktop.fenxiao.service.model.user;
    using cn.fennonex.desktop.fenxiao.service.protocol.request;

    using FennoNex.Common.SOA;
    using FennoNex.Material.ServiceDataContract;
    using FennoNex.Material.ServiceDataContract.User;

    /// <summary>
    /// 用户注销模块
    /// </summary>
    [BusinessModuleAttribute(Name = "LOGOUT", UserLevel = UserLevel.LOGON, Description = "用户注销", BlockType = typeof(UserBlock))]
    public class UserLogoutModule : BusinessModule
    {
        /// <summary>
        /// 用户注销模块的执行过程
        /// </summary>
        /// <param name="context">执行上下文</param>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executorContext;
            // The argument check sits outside the try, so an invalid argument throws on the worker
            // thread without being reported through ExceptionEvent.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executorContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("参数无效");
            }

            Dictionary<string, object> results = new Dictionary<string, object>();
            try
            {
                this.OnExecute(executorContext);
                LogoutRequest logoutrq = executorContext.CurrentParameters["LogoutRequest"] as LogoutRequest;

                // The response is not inspected; once Invoke returns, the local session is cleared
                // whatever the service answered.
                LogoutResponse logoutrp = 
                    WSAgent.Invoke<LogoutRequest>(RequestType.Logout.Name, logoutrq) 
                        as LogoutResponse;
                executorContext.CurrentContext.User = null;
                executorContext.CurrentContext.Token = null;
                executorContext.CurrentContext.UserId = null;
                executorContext.CurrentContext.UserLevelInt = 0;
                // Success is reported before RefreshEngine, so an exception from the refresh
                // reaches OnException after ExecutedEvent has already fired.
                this.OnExecuted(executorContext, BusinessModuleExecuteResult.SUCCESS, null);
                executorContext.CurrentEngine.RefreshEngine();
            }
            catch (Exception ex)
            {
                results.Add("MSGCODE", BusinessModuleExecuteResult.NIC_FAIL);
                results.Add("MSGINFO", ex.Message);
                this.OnException(
                        ex, 
                        string.Format(
                                "{0}:{1}, {2}", 
                                this.ModuleInfo.BlockType, 
                                this.ModuleInfo.Name, 
                                ex.Message), 
                        executorContext);
            }
        }
    }
}
