/*
 * Signs the software distribution agreement for a logged-on user by forwarding the SIGN_REQUEST
 * parameter to the remote service through WSAgent and handing the reply back under SIGN_RESULT.
 * OnExecute runs before the call and OnExecuted after it, and any failure along the way goes to
 * OnException instead.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;

namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
    /// <summary>
    /// 签署分销协议
    /// </summary>
    [BusinessModule(
        Name = "SIGN",
        UserLevel = cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.LOGON,
        Description = "签署软件分销协议",
        BlockType = typeof(SoftBlock)
        )]
    public class SignModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            // Rejects a null context or any other context type before the cast below; the throw
            // sits outside the try, so it reaches the caller.
            if (context == null || !(context is BusinessModuleExecuteContext))
            {
                throw new InvalidOperationException("context参数类型不正确");
            }
            BusinessModuleExecuteContext currentContext = (BusinessModuleExecuteContext)context;
            Dictionary<string, object> executeResult = new Dictionary<string, object>();
            try
            {
                OnExecute(currentContext);
                BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
                // The as cast gives null instead of throwing when the entry holds another type,
                // and that null is still passed to WSAgent.
                SignRequest mRequest = currentContext.CurrentParameters["SIGN_REQUEST"] as SignRequest;
                SignResponse mResponse
                    = WSAgent.Invoke(RequestType.Sign.Name, mRequest) as SignResponse;
                executeResult.Add("SIGN_RESULT", mResponse);//签署结果
                OnExecuted(currentContext, result, executeResult);
            }
            catch (Exception ex)
            {
                executeResult.Add("RESULT", BusinessModuleExecuteResult.NIC_FAIL);
                executeResult.Add("MESSAGE", ex.Message);
                this.OnException(ex, string.Format("加载模块{0}-{1}异常，错误信息:{2}", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), currentContext);
            }
        }
    }
}
