/*
 * Registers a new user through the remote service. Execute sends the RegisterUserRequest stored
 * under GlobalParameters.REGIST_USER through WSAgent and stores the reply under that same key. It
 * refreshes the engine and then calls OnExecuted. Exceptions raised after OnExecute go to
 * OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// Unlike the other modules here, this one uses UserLevel.NORMAL and belongs to UserBlock.
    /// </summary>
    [BusinessModule(Name = "REGIST", UserLevel = UserLevel.NORMAL, Description = "新用户注册", BlockType = typeof(UserBlock))]
    public class RegistUserModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            if (context is BusinessModuleExecuteContext)
            {
                BusinessModuleExecuteContext executeContext = (BusinessModuleExecuteContext)context;
                try
                {
                    this.OnExecute(executeContext);

                    Dictionary<String, Object> executeResults = new Dictionary<String, Object>();
                    BusinessModuleExecuteResult moduleResult = BusinessModuleExecuteResult.SUCCESS;

                    // The request is sent as supplied; no UserName or Token is stamped from
                    // CurrentContext, unlike in the trade modules. The `as` casts yield null for a
                    // mistyped parameter or reply.
                    RegisterUserResponse registerResponse = WSAgent.Invoke(
                        RequestType.Register.Name,
                        executeContext.CurrentParameters[GlobalParameters.REGIST_USER] as RegisterUserRequest) as RegisterUserResponse;
                    // Input and output share GlobalParameters.REGIST_USER, so the stored request
                    // is replaced by the response.
                    executeResults.Add(GlobalParameters.REGIST_USER, registerResponse);
                    // RefreshEngine runs whatever the reply says, since the reply is not
                    // inspected. If it throws, OnExecuted is skipped and OnException is called
                    // instead.
                    executeContext.CurrentEngine.RefreshEngine();

                    this.OnExecuted(executeContext, moduleResult, executeResults);
                }
                catch (Exception ex)
                {
                    Dictionary<String, Object> executeResults = new Dictionary<String, Object>();
                    executeResults.Add(GlobalParameters.EXECUTE_EXCEPTION_MSG, ex.Message);
                    executeResults.Add(GlobalParameters.EXECUTE_RESULT, BusinessModuleExecuteResult.NIC_FAIL);
                    // The message carries the block type, module name and exception text on CR LF
                    // separated lines.
                    this.OnException(ex, String.Format("Type:{0}\r\nModule:{1}\r\nMessage:{2}",
                        this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            else
            {
                throw new InvalidOperationException("RegistUserModule.Execute 的第1参数不是BusinessModuleExecuteContext类型!");
            }
        }
    }
}
