/*
 * Fetches the logged-in user's information from the service, with several runs allowed at once.
 * The request comes from the "UserQueryRequest" parameter and is filled with the user name and
 * token from the shared Context. The returned user info is stored in the Context and in the
 * results under "UserQueryInformation". A changed user level refreshes BusinessEngine.Default, the
 * current engine is refreshed every time, and a token that differs from the Context's starts
 * LOGON/HEARTBEAT on the current engine. Failures are reported through OnException, while the
 * outer catch keeps anything else, including an invalid argument, from leaving the worker thread.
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
    /// 用户信息查询模块
    /// </summary>
    [BusinessModuleAttribute(Name = "QUERYINFO", UserLevel = UserLevel.LOGON, Description = "获取用户信息", BlockType = typeof(UserBlock), AllowMultipleInstance = true)]
    public class UserQueryInfoModule : BusinessModule
    {
        /// <summary>
        /// 用户信息查询的执行过程
        /// </summary>
        /// <param name="context">执行上下文</param>
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext executorContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    executorContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("参数无效");
                }

                try
                {
                    this.OnExecute(executorContext);
                    Dictionary<string, object> results = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    // The as cast yields null for a value of another type; that null then throws
                    // on the next line and is reported by the inner catch.
                    QueryUserInfoRequest userrq = executorContext.CurrentParameters["UserQueryRequest"] as QueryUserInfoRequest;
                    userrq.UserName = executorContext.CurrentContext.UserName;
                    userrq.Token = executorContext.CurrentContext.Token;

                    QueryUserInfoResponse userrp =
                                WSAgent.Invoke<QueryUserInfoRequest>(RequestType.QueryUserInfo.Name, userrq)
                                        as QueryUserInfoResponse;
                    results.Add("UserQueryInformation", userrp.UserInfo);
                    
                    executorContext.CurrentContext.User = userrp.UserInfo;
                    executorContext.CurrentContext.UserId = userrp.UserInfo.UserID.ToString();
                    
                    // Example: the Context holds level 0 and the service returns 2, so the level
                    // becomes 2 and BusinessEngine.Default is refreshed; an equal level skips both
                    // steps.
                    if (executorContext.CurrentContext.UserLevelInt != userrp.UserInfo.UserLevel)
                    {
                        executorContext.CurrentContext.UserLevelInt = userrp.UserInfo.UserLevel;

                        //刷新所有engine的引擎权限级别
                        BusinessEngine.Default.RefreshEngine();
                    }

                    executorContext.CurrentEngine.RefreshEngine();
                    // This compares the token that was sent with the one returned; the Context's
                    // token is not updated here. A null Context token throws and is reported as a
                    // failure.
                    if (!executorContext.CurrentContext.Token.Equals(userrp.UserInfo.Token))
                    {
                        executorContext.CurrentEngine.Execute(
                                "LOGON", 
                                "HEARTBEAT", 
                                BusinessEngine.EmptyParameters, 
                                this);
                    }

                    // In this multi-instance module OnExecuted leaves _ModuleRunning untouched.
                    this.OnExecuted(executorContext, result, results);
                }
                catch (Exception ex)
                {
                    this.OnException(
                            ex, 
                            string.Format(
                                    "{0}:{1}, 获取用户信息到服务器获取用户信息时候出现问题:\t{2}", 
                                    this.ModuleInfo.BlockType, 
                                    this.ModuleInfo.Name, 
                                    ex.Message), 
                            executorContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
