/*
 * Fetches the unused activation codes from the GetActiveCodeList service and passes the returned
 * ActivateInfoList to the module framework. Execute first checks the context and then calls the
 * OnExecute hook. It reads the request stored under the default SOA parameter name and invokes the
 * service through WSAgent. On success it reports SUCCESS through OnExecuted, with the list stored
 * under ResultEntity. A failure inside the try goes to OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;
using FennoNex.Common.SOA.Client;

namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
    [BusinessModule(Name = "QUERYALLCODE",
                 UserLevel = UserLevel.LOGON,
                 Description = "查询所有未使用的激活码",
                 BlockType = typeof(SoftBlock))]
    /// <summary>
    /// 处理查询未使用激活码业务的模块
    /// </summary>
    public class QueryAllCodeModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // The is test already fails for null. A wrong context is thrown before the try, so it
            // reaches the caller and OnExecute never runs.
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
                // The as cast gives null when the stored parameter is not a
                // GetActiveCodeListRequest, and the request is sent on exactly as it was stored.
                GetActiveCodeListRequest request
                      = executeContext.CurrentParameters[SOARequestParameterName.Default]
                      as GetActiveCodeListRequest;

                GetActiveCodeListResponse response
                         = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.GetActiveCodeList.Name, request)
                         as GetActiveCodeListResponse;


                // A null response makes this line throw NullReferenceException, which the catch
                // below handles.
                moduleParameters.Add(BusinessModuleResultName.ResultEntity, response.ActivateInfoList);
                this.OnExecuted(executeContext, result, moduleParameters);
            }
            catch (Exception ex)
            {

                // SOAStatus and ErrorMessage are different keys from ResultEntity, so Add does not
                // hit a duplicate key even when OnExecuted fails after ResultEntity was added.
                moduleParameters.Add(BusinessModuleResultName.SOAStatus, BusinessModuleExecuteResult.NIC_FAIL);
                moduleParameters.Add(BusinessModuleResultName.ErrorMessage, ex.Message);
                this.OnException(ex, string.Format("执行模块{0}({1})时产生异常({2})。", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
            }
        }

    }
}
