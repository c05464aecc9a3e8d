using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 校验找回密码时发送的验证码
    /// </summary>
    [BusinessModule(Name = "VERIFICATIONVCODE", UserLevel = UserLevel.NORMAL, Description = "找回登录支付密码（校验验证码）", BlockType = typeof(UserBlock))]
    public class VerificationVCodeModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // Null or a context of another type throws here, outside the try, so the caller gets
            // it rather than OnException.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("传入的BusinessModuleExecuteContext对象有误。");
            }

            try
            {
                this.OnExecute(executeContext);
                Dictionary<string, object> results = new Dictionary<string, object>();

                // An entry of another type becomes null through as, and that null is still sent to
                // the service.
                VerificationVCodeRequest request = executeContext.CurrentParameters["VerificationVCodeRequest"] as VerificationVCodeRequest;
                VerificationVCodeResponse response = WSAgent.Invoke(RequestType.VerificationVCode.Name, request) as VerificationVCodeResponse;

                results.Add("VerificationVCodeResponse", response);
                this.OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, results);
            }
            catch (Exception ex)
            {
                // Failures from OnExecute, the service call or OnExecuted all arrive here, with
                // the module's block and name in the message.
                this.OnException(ex, string.Format("执行模块{0}({1})时产生异常({2})。", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
            }
        }
    }
}
