/*
 * Runs the TEMP_GET_BYID step of the shop block, which looks up a freight template by its ID. A
 * QueryTemplateByIdRequest is read from the parameters under its own type name, given the
 * session's user name and token, and sent through WSAgent as a QueryTemplateById request. The
 * response goes to OnExecuted under the key QueryTemplateByIdResponse. If anything throws after
 * the context check, OnExecuted is skipped and OnException gets the exception with a message
 * naming the block and module.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Template;
using FennoNex.Material.ServiceDataContract.Wares;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 查询模版
    /// </summary>
    [BusinessModule(Name = "TEMP_GET_BYID", UserLevel = UserLevel.LOGON,
        Description = "根据模版ID查询运费模版", BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class Temp_getByIdModule : BusinessModule
    {
        #region implements
        /// <summary>
        /// 执行根据模版ID查询运费模版
        /// </summary>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext myContext;
            // The context must be a BusinessModuleExecuteContext; otherwise this throws before the
            // try and bypasses OnException.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                myContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("context参数没有传值");
            }

            Dictionary<string, object> resultData = new Dictionary<string, object>();
            BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

            try
            {
                OnExecute(myContext);
                var request = myContext.CurrentParameters["QueryTemplateByIdRequest"] as QueryTemplateByIdRequest;

                request.UserName = myContext.CurrentContext.UserName;
                request.Token = myContext.CurrentContext.Token;

                // If the service returns something other than a QueryTemplateByIdResponse, the as
                // cast stores null under the result key instead of throwing.
                var response = WSAgent.Invoke(RequestType.QueryTemplateById.Name, request) as QueryTemplateByIdResponse;
                resultData.Add("QueryTemplateByIdResponse", response);

                OnExecuted(myContext, result, resultData);
            }
            catch (Exception e)
            {
                resultData.Add("ExceptionMessage", e.Message);
                resultData.Add("ExecuteResult", BusinessModuleExecuteResult.NIC_FAIL);
                OnException(e, string.Format("[模块异常] BlockType:[{0}] ModuleName:[{1}] ExceptionMessage:[{2}] -- ",
                    ModuleInfo.BlockType, ModuleInfo.Name, e.Message), myContext);
            }
        }
        #endregion
    }
}
