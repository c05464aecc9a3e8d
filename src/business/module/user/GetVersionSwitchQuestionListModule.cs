namespace cn.fennonex.desktop.fenxiao.service.business.module.user {
    using System;
    using System.Collections.Generic;
    using cn.fennonex.desktop.fenxiao.service.business.block;
    using cn.fennonex.desktop.fenxiao.service.model.user;
    using FennoNex.Material.ServiceDataContract;
    using FennoNex.Material.ServiceDataContract.User;

    #region 版本切换问题查询

    [BusinessModuleAttribute(Name = "GETVERSIONSWITHQUESTIONLIST", UserLevel = UserLevel.LOGON, Description = "版本切换问题查询", BlockType = typeof(UserBlock))]
    public class GetVersionSwitchQuestionListModule : BusinessModule {

        protected override void Execute(object context) {
            // 业务模块上下文检查
            BusinessModuleExecuteContext executeContext;
            // Same rule as the bind module: a wrong context throws outside the try block.
            if (context != null && context is BusinessModuleExecuteContext)
                executeContext = (BusinessModuleExecuteContext)context;
            else
                throw new InvalidOperationException(String.Format("{0}.{1}: 业务模块上下文不正确!", ModuleInfo.BlockType.ToString(), ModuleInfo.Name));

            // 成功结果
            Dictionary<string, object> outputParameters = new Dictionary<string, object>();

            try {
                // 业务模块执行前
                OnExecute(executeContext);
                // 成功结果
                BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                // 输入参数object => GetVersionSwitchQuestionListRequest
                var request = executeContext.CurrentParameters[RequestParameterName.GET_VERSIONSWITCH_QUESTION_REQUEST] as GetVersionSwitchQuestionListRequest;

                // 接口调用
                var response = WSAgent.Invoke(RequestType.GetVersionSwitchQuestionList.Name, request) as GetVersionSwitchQuestionListResponse;
                // If the call returns nothing or another type, the cast gives null and this line
                // throws, so the catch block reports NIC_FAIL.
                outputParameters.Add(ResponseParameterName.GET_VERSIONWITHQUESTION_RESPONSE, response.VersionSwitchQuestionInfoList);


                // 业务模块执行后(通用)
                OnExecuted(executeContext, result, outputParameters);
            }
            catch (Exception ex) {
                outputParameters.Add(AppExecuteResult.OUTPUT_MESSAGE, ex.Message);
                // Same failure contract as the bind module: message and NIC_FAIL, then
                // OnException.
                outputParameters.Add(AppExecuteResult.OUTPUT_RESULT, BusinessModuleExecuteResult.NIC_FAIL);

                OnException(ex, string.Format("{0}.{1}: {2}", ModuleInfo.BlockType.ToString(), ModuleInfo.Name, ex.Message), executeContext);
            }
        }

    }
    #endregion
}
