/*
 * Handles the JBBINDJYT user-block request: it takes a BindJYTRequest from the execute context's
 * current parameters and sends it through WSAgent under the BindJYT request name. It reports
 * through the base class hooks OnExecute, OnExecuted and OnException. A context of the wrong type
 * throws before any hook runs. Any exception inside the try instead becomes a NIC_FAIL output with
 * the exception message.
 */
namespace cn.fennonex.desktop.fenxiao.service.business.module.user {
    using System;
    using System.Collections.Generic;
    using cn.fennonex.desktop.fenxiao.service.business.block;
    using cn.fennonex.desktop.fenxiao.service.model.user;
    using FennoNex.Material.ServiceDataContract;
    using FennoNex.Material.ServiceDataContract.User;

    #region 捷贝绑定捷易通接口
    [BusinessModuleAttribute(Name = "JBBINDJYT", UserLevel = UserLevel.LOGON, Description = "捷贝绑定捷易通接口", BlockType = typeof(UserBlock))]
    public class JbBindJytModule : BusinessModule {

        protected override void Execute(object context) {
            // 业务模块上下文检查
            BusinessModuleExecuteContext executeContext;
            // This throw sits outside the try below, so a wrong or null context reaches the caller
            // directly, with no NIC_FAIL output and no OnException call.
            if (context != null && context is BusinessModuleExecuteContext)
                executeContext = (BusinessModuleExecuteContext)context;
            else
                throw new InvalidOperationException(String.Format("{0}.{1}: 业务模块上下文不正确!", ModuleInfo.BlockType.ToString(), ModuleInfo.Name));

            // 成功结果
            Dictionary<string, object> outputParameters = new Dictionary<string, object>();
            // Nothing below reassigns this, so OnExecuted receives SUCCESS whenever OnExecute and
            // Invoke return without throwing.
            BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

            try {
                // 业务模块执行前
                OnExecute(executeContext);

                // 输入参数object => BindJYTRequest
                var request = executeContext.CurrentParameters[RequestParameterName.JB_BIND_JYT_REQUEST] as FennoNex.Material.ServiceDataContract.User.BindJYTRequest;

                // 接口调用
                var response = WSAgent.Invoke(RequestType.BindJYT.Name, request) as FennoNex.Material.ServiceDataContract.User.BindJYTResponse;

                // 业务模块执行后(通用)
                OnExecuted(executeContext, result, outputParameters);
            }
            catch (Exception ex) {
                // On any exception from the hooks or the service call, the outputs carry NIC_FAIL
                // and the raw exception message. OnException gets that same message prefixed with
                // the block type and module name.
                outputParameters.Add(AppExecuteResult.OUTPUT_RESULT, BusinessModuleExecuteResult.NIC_FAIL);
                outputParameters.Add(AppExecuteResult.OUTPUT_MESSAGE, ex.Message);

                OnException(ex, string.Format("{0}.{1}: {2}", ModuleInfo.BlockType.ToString(), ModuleInfo.Name, ex.Message), executeContext);
            }
        }

    }
    #endregion
}
