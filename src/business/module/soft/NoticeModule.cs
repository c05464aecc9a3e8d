/*
 * Asks a remote service for the notice list on behalf of a logged-on user and hands back the
 * reply. Execute checks that the context is a BusinessModuleExecuteContext and signals the start
 * through OnExecute. It then sends the GetNoticeListRequest stored under GlobalParameters.NOTICE
 * through WSAgent and passes the response to OnExecuted under that same key. Any exception raised
 * between OnExecute and OnExecuted goes to OnException along with the block type and module name.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;

namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
    /// <summary>
    /// The attribute registers this module as NOTICE in SoftBlock, with UserLevel.LOGON.
    /// </summary>
    [BusinessModule(Name = "NOTICE", UserLevel = UserLevel.LOGON, Description = "查看公告信息", BlockType = typeof(SoftBlock))]
    public class NoticeModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            // A context of any other type does no work and ends in the InvalidOperationException
            // below.
            if (context is BusinessModuleExecuteContext)
            {
                BusinessModuleExecuteContext executeContext = (BusinessModuleExecuteContext)context;
                try
                {
                    this.OnExecute(executeContext);

                    Dictionary<String, Object> executeResults = new Dictionary<String, Object>();
                    BusinessModuleExecuteResult moduleResult = BusinessModuleExecuteResult.SUCCESS;

                    // The `as` casts yield null if the stored parameter is not a
                    // GetNoticeListRequest or if the service returns another type, and that null
                    // is passed on unchanged.
                    GetNoticeListResponse getNoticeListResponse = WSAgent.Invoke(
                        RequestType.GetNoticeList.Name,
                        executeContext.CurrentParameters[GlobalParameters.NOTICE] as GetNoticeListRequest) as GetNoticeListResponse;
                    // The response goes under the key the request was read from, so callers use
                    // GlobalParameters.NOTICE for both input and output.
                    executeResults.Add(GlobalParameters.NOTICE, getNoticeListResponse);

                    this.OnExecuted(executeContext, moduleResult, executeResults);
                }
                catch (Exception ex)
                {
                    Dictionary<String, Object> executeResults = new Dictionary<String, Object>();
                    executeResults.Add(GlobalParameters.EXECUTE_RESULT, BusinessModuleExecuteResult.NIC_FAIL);
                    executeResults.Add(GlobalParameters.EXECUTE_EXCEPTION_MSG, ex.Message);
                    // The message has three CR LF separated lines, for example
                    // "Type:…\r\nModule:NOTICE\r\nMessage:…".
                    this.OnException(ex, String.Format("Type:{0}\r\nModule:{1}\r\nMessage:{2}",
                        this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            else
            {
                throw new InvalidOperationException("NoticeModule.Execute 的第1参数不是BusinessModuleExecuteContext类型!");
            }
        }
    }
}
