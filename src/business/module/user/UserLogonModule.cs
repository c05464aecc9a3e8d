using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 用户登录模块
    /// </summary>
    [BusinessModule(Name = "LOGON", UserLevel = UserLevel.NORMAL, Description = "用户登录", BlockType = typeof(UserBlock))]
    public class UserLogonModule : BusinessModule
    {
        /// <summary>
        /// 用户登录的执行过程
        /// </summary>
        /// <param name="context">执行上下文</param>
        protected override void Execute(object context)
        {
            // Registered at NORMAL level, unlike the LOGON-level modules beside it.
            BusinessModuleExecuteContext executeContext;
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("传入的BusinessModuleExecuteContext对象有误。");
            }

            // A wrong context throws outside the try, so it reaches the caller and not
            // OnException.
            try
            {
                this.OnExecute(executeContext);
                // Created inside the try, so a failure leaves no failure entries. Only OnException
                // reports it.
                Dictionary<string, object> results = new Dictionary<string, object>();

                // Read under "LogonRequest", the key the example program uses.
                LogonRequest request = executeContext.CurrentParameters["LogonRequest"] as LogonRequest;
                // A null or mistyped reply throws at the first field copy below, before any
                // context field is set, and goes to OnException.
                LogonResponse response = WSAgent.Invoke(RequestType.Logon.Name, request) as LogonResponse;

                // 登录成功后保存用户状态，并按新的用户权限刷新引擎中的业务块
                executeContext.CurrentContext.Token = response.Token;
                executeContext.CurrentContext.UserName = response.UserName;
                executeContext.CurrentContext.UserId = response.UserId;
                executeContext.CurrentContext.UserLevelInt = response.UserLevelInt;
                executeContext.CurrentContext.User = response.User;
                // Runs after every user field is copied and before OnExecuted.
                executeContext.CurrentEngine.RefreshEngine();

                results.Add("LogonResponse", response);
                this.OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, results);
            }
            catch (Exception ex)
            {
                // The text carries the block type, module name and exception message.
                this.OnException(ex, string.Format("执行模块{0}({1})时产生异常({2})。", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
            }
        }
    }
}
