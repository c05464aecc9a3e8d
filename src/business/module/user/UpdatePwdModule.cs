/*
 * Changes the user's password: it reads an UpdatePwd request from the context, sets the current
 * user name and token on it, sends it through WSAgent and reports the response under
 * "UPDATEPWD_RESPONSE" through OnExecuted. Service or cast failures are routed to OnException; a
 * bad context is swallowed by the outer catch.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 修改密码
    /// </summary>
    [BusinessModuleAttribute(Name = "UPDATEPWD", UserLevel = UserLevel.LOGON, Description = "修改用户密码", BlockType = typeof(UserBlock))]
    public class UpdatePwdModule : BusinessModule
    {
        /// <summary>
        /// 执行操作
        /// </summary>
        /// <param name="context"></param>
        protected override void Execute(object context)
        {
            // The outer try returns quietly on any escaping exception, so a null context never
            // reaches OnException.
            try
            {
                BusinessModuleExecuteContext cxt = null;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    cxt = context as BusinessModuleExecuteContext;
                }
                else
                {
                    throw new InvalidOperationException("模块[" + ModuleInfo.Name + "]执行时，参数上下文为空或者类型错误。");
                }

                try
                {
                    OnExecute(cxt);
                    Dictionary<string, object> returnval = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    // A missing or wrong-typed "UPDATEPWD_REQUEST" entry turns into a null request
                    // and a NullReferenceException on the next line, reported through OnException.
                    var request = cxt.CurrentParameters["UPDATEPWD_REQUEST"] as FennoNex.Material.ServiceDataContract.User.UpdatePwdRequest;
                    request.UserName = cxt.CurrentContext.UserName;
                    request.Token = cxt.CurrentContext.Token;

                   var response = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.UpdatePwd.Name, request) as FennoNex.Material.ServiceDataContract.User.UpdatePwdResponse;
                    returnval.Add("UPDATEPWD_RESPONSE", response);

                    // OnExecuted always receives SUCCESS here; the only other outcome is the
                    // exception path.
                    OnExecuted(cxt, result, returnval);
                }
                catch (Exception e)
                {
                    OnException(e, string.Format("模块[{2}~{0}]在修改设备时失败：{1}", ModuleInfo.BlockType, e.Message, ModuleInfo.Name), cxt);
                }
            }
            catch (Exception)
            {
                return;
            }
        }
    }
}
