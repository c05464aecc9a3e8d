/*
 * Module for a logged-on user, registered once in UserBlock as BUYTBCOUNT. It takes a
 * BuyBindCountRequest from the execution context, sends it to the web service and reports the
 * outcome through OnExecuted. Any failure goes to OnException instead.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using cn.fennonex.desktop.fenxiao.service.model.user;
namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 商家购买绑定淘宝次数
    /// </summary>
    [BusinessModule(BlockType = typeof(block.UserBlock), Name = "BUYTBCOUNT", UserLevel = UserLevel.LOGON, Description = "购买绑定淘宝次数", AllowMultipleInstance = false)]
    public class BuytaobaocountModule : BusinessModule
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
                // This check runs before the try block, so a wrong argument type reaches the
                // caller directly and OnExecute is never called.
                throw new InvalidOperationException("context");
            }

            Dictionary<string, object> outparam = new Dictionary<string, object>();
            // This value never changes. If Invoke returns without throwing, the module always
            // reports SUCCESS.
            BusinessModuleExecuteResult businessModuleExecuteResult = BusinessModuleExecuteResult.SUCCESS;
            try
            {
                OnExecute(contextArgs);
                // The as cast yields null when the stored parameter is of another type, and that
                // null is then passed to Invoke.
                FennoNex.Material.ServiceDataContract.User.BuyBindCountRequest buytbinfo = contextArgs.CurrentParameters["BuyBindCountRequest"] as FennoNex.Material.ServiceDataContract.User.BuyBindCountRequest;

                // The service reply is discarded, so outparam stays empty on the success path.
                WSAgent.Invoke(
                    FennoNex.Material.ServiceDataContract.RequestType.BuyBindCount.Name, buytbinfo);
                OnExecuted(contextArgs, businessModuleExecuteResult, outparam);
            }
            catch (Exception ex)
            {
                // These entries are written only to the local dictionary. OnException receives the
                // exception and the formatted message.
                outparam.Add("ExceptionMessage", ex.Message);
                outparam.Add("BusinessModuleExecuteResult", BusinessModuleExecuteResult.NIC_FAIL);
                OnException(ex, string.Format("Block[{0}]Module[{1}]执行出现错误:{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), contextArgs);
            }
        }
    }
}
