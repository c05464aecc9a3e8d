/*
 * Module for logged-on users, registered in UserBlock as GETSYSTEMMSG. It takes a
 * GetUserMessageListRequest from the execution context and asks the web service for the user's
 * message list. The reply goes into outparam under GetUserMessageListResponse and is passed to
 * OnExecuted with SUCCESS. Exceptions are passed to OnException.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 系统消息
    /// </summary>
    [BusinessModule(BlockType = typeof(block.UserBlock), Name = "GETSYSTEMMSG", UserLevel = UserLevel.LOGON, Description = "绑定(修改)淘宝拍拍接口")]
    public class GetSystemMsgModule : BusinessModule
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
                // A wrong or null argument throws before the try block, so it is not reported
                // through OnException.
                throw new InvalidOperationException("context");
            }

            Dictionary<string, object> outparam = new Dictionary<string, object>();
            BusinessModuleExecuteResult businessModuleExecuteResult = BusinessModuleExecuteResult.SUCCESS;
            try
            {
                OnExecute(contextArgs);
                FennoNex.Material.ServiceDataContract.Message.GetUserMessageListRequest reqmsg =
                                        contextArgs.CurrentParameters["GetUserMessageListRequest"] as
                                        FennoNex.Material.ServiceDataContract.Message.GetUserMessageListRequest;
                // A null reply, or one of another type, becomes null after the as cast.
                FennoNex.Material.ServiceDataContract.Message.GetUserMessageListResponse response =
                    WSAgent.Invoke(
                    FennoNex.Material.ServiceDataContract.RequestType.GetUserMessageList.Name,
                    reqmsg) as FennoNex.Material.ServiceDataContract.Message.GetUserMessageListResponse;
                // A null reply is still added and reported as SUCCESS, so callers must check the
                // value under this key themselves.
                outparam.Add("GetUserMessageListResponse", response);

                OnExecuted(contextArgs, businessModuleExecuteResult, outparam);
            }
            catch (Exception ex)
            {
                // These entries stay in the local dictionary, and only OnException receives the
                // error.
                outparam.Add("ExceptionMessage", ex.Message);
                outparam.Add("BusinessModuleExecuteResult", BusinessModuleExecuteResult.NIC_FAIL);
                OnException(ex, string.Format("Block[{0}]Module[{1}]执行出现错误:{2}", ModuleInfo.BlockType, ModuleInfo.Name, ex.Message), contextArgs);
            }
        }
    }
}
