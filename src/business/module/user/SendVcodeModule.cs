/*
 * Sends a verification code for recovering the login or payment password by invoking the SendVcode
 * service. Unlike the logged-in modules, it is registered at UserLevel.NORMAL and does not copy a
 * user name or token onto the request. Execute validates the context, calls OnExecute, sends the
 * stored request through WSAgent, and then reports SUCCESS through OnExecuted. Failures go to
 * OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;
using FennoNex.Common.SOA.Client;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    [BusinessModule(Name = "SENDVCODE",
              UserLevel = UserLevel.NORMAL,
              Description = "找回登录支付密码（发送验证码）",
              BlockType = typeof(UserBlock))]
    /// <summary>
    /// 处理找回密码发送验证码业务的模块
    /// </summary>
    public class SendVcodeModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // A null or wrong context is thrown before the try, so it propagates to the caller.
            if (context != null
                    && context is BusinessModuleExecuteContext)
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("传入的BusinessModuleExecuteContext对象有误。");
            }
            Dictionary<string, object> moduleParameters = new Dictionary<string, object>();
            BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
            try
            {
                this.OnExecute(executeContext);
               
                // The as cast yields null when the stored parameter is not a SendVcodeRequest, and
                // the request is sent exactly as stored.
                SendVcodeRequest request
                       = executeContext.CurrentParameters[SOARequestParameterName.Default]
                       as SendVcodeRequest;
                SendVcodeResponse response
                       = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.SendVcode.Name, request)
                       as SendVcodeResponse;

                // On success the dictionary passed to OnExecuted has no entries, so callers
                // receive only the SUCCESS result.
                this.OnExecuted(executeContext, result, moduleParameters);
            }
            catch (Exception ex)
            {
                // The dictionary is empty here, so these two Add calls cannot collide with an
                // earlier key.
                moduleParameters.Add(BusinessModuleResultName.ErrorMessage, ex.Message);
                moduleParameters.Add(BusinessModuleResultName.SOAStatus, BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(ex, string.Format("执行模块{0}({1})时产生异常({2})。", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
            }
        }

    }
}
