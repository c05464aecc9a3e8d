/*
 * Module registered in UserBlock as GETCURRENTVERSION, available at NORMAL level. It sends the
 * GetCurrentVersionRequest from the execution context to the web service. A null reply is reported
 * as ERROR_STATUS with no output. Any other reply is placed in outparam under
 * GetCurrentVersionResponse. OnExecuted is called in both cases, and exceptions are passed to
 * OnException.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using cn.fennonex.desktop.fenxiao.service.model.user;
namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 检查版本更新
    /// </summary>
    [BusinessModule(BlockType = typeof(block.UserBlock), Name = "GETCURRENTVERSION", UserLevel = UserLevel.NORMAL, Description = "获取最新版本号")]
    public class GetCurrentVersionModule : BusinessModule
    {
        /// <summary>
        /// 具体的业务处理逻辑
        /// </summary>
        /// <param name="context"></param>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext contextArgs;
            if (context != null && context is BusinessModuleExecuteContext)
            {
                contextArgs = (BusinessModuleExecuteContext)context;
            }
            else
            {
                // This throw sits outside the try block, so OnException is not called for a
                // missing or mistyped context.
                throw new InvalidOperationException("context");
            }

            Dictionary<string, object> outparam = new Dictionary<string, object>();

            try
            {
                OnExecute(contextArgs);
                BusinessModuleExecuteResult businessModuleExecuteResult = BusinessModuleExecuteResult.SUCCESS;
                FennoNex.Material.ServiceDataContract.User.GetCurrentVersionRequest reqgetCurrentVersion =
                    contextArgs.CurrentParameters["GetCurrentVersionRequest"] as
                    FennoNex.Material.ServiceDataContract.User.GetCurrentVersionRequest;
                object response =
                    WSAgent.Invoke(
                    FennoNex.Material.ServiceDataContract.RequestType.GetCurrentVersion.Name,
                    reqgetCurrentVersion);
                // A null reply means there is no version data. The result becomes ERROR_STATUS and
                // OnExecuted still runs, with an empty outparam.
                if (response == null)
                {
                    businessModuleExecuteResult = BusinessModuleExecuteResult.ERROR_STATUS;
                }
                else
                {
                    // If the reply is of another type, the as cast stores null under the key while
                    // the result stays SUCCESS.
                    FennoNex.Material.ServiceDataContract.User.GetCurrentVersionResponse resgetCurrentVersion =
                        response as FennoNex.Material.ServiceDataContract.User.GetCurrentVersionResponse;
                    outparam.Add("GetCurrentVersionResponse", resgetCurrentVersion);
                }
                OnExecuted(contextArgs, businessModuleExecuteResult, outparam);
            }
            catch (Exception ex)
            {
                // These entries stay local to this method, and reporting goes through OnException
                // with the block and module names.
                outparam.Add("ExceptionMessage", ex.Message);
                outparam.Add("BusinessModuleExecuteResult", BusinessModuleExecuteResult.NIC_FAIL);
                OnException(ex, string.Format("Block[{0}]Module[{1}]执行出现错误:{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), contextArgs);
            }
        }
    }
}
