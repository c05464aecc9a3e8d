/*
 * Upgrades the logged-in user's level through the remote service. Execute checks the context,
 * calls OnExecute, and sends the UserUpgradeRequest from CurrentParameters through WSAgent.Invoke.
 * Then it reports SUCCESS through OnExecuted. The upgrade response is not copied into outputs, so
 * callers learn of success only from the result. When any step throws, outputs gets NIC_FAIL and
 * the exception message, and OnException receives a formatted description.
 */
using cn.fennonex.desktop.fenxiao.service.business;
using FennoNex.Common.FennoNexException;
using FennoNex.Common.Util;
using System.Collections.Generic;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;
using FennoNex.Material.DomainModule;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 升级模块
    /// </summary>
    [BusinessModule(Name = "LEVELUP", UserLevel = UserLevel.LOGON, Description = "升级", BlockType = typeof(UserBlock))]
    public class LevelUpModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // A null or wrong-typed context throws before the try, so it reaches the caller and
            // not OnException.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                executeContext = context as BusinessModuleExecuteContext;
            }
            else
            {
                throw new System.InvalidOperationException("必须有业务单元执行上下文BusinessModuleExecuteContext参数");
            }

            Dictionary<string, object> outputs = new Dictionary<string, object>();
            // Result stays SUCCESS on every path that reaches OnExecuted.
            BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;
            try
            {
                this.OnExecute(executeContext);
                #region 核心业务逻辑
                //构造升级请求参数并发起请求
                UserUpgradeRequest upgradeUserRequest = executeContext.
                    CurrentParameters[BusinessModuleParameterKeys.NIC_USERAPI_REQUEST_PARAMETER] as UserUpgradeRequest;
                // A wrong-typed or absent parameter becomes null here and fails inside Invoke; a
                // non-success result code arrives as FennoNexOperateException.
                var levelUpResult = WSAgent.Invoke(RequestType.UserUpgrade.Name, upgradeUserRequest) as UserUpgradeResponse;
                #endregion

                // Outputs is passed empty here, because the upgrade response is not stored in it.
                this.OnExecuted(executeContext, result, outputs);
            }
            catch (System.Exception ex)
            {
                // The key order differs from the other modules, but the two entries are the same
                // NIC_FAIL and message pair.
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_RESULT, BusinessModuleExecuteResult.NIC_FAIL);
                outputs.Add(BusinessModuleParameterKeys.NIC_USERAPI_EXCEPTION_MESSAGE,ex.Message);
                this.OnException(ex, string.Format("业务单元[{0}][{1}]执行失败,错误消息详细：[{2}]",this.ModuleInfo.BlockType,this.ModuleInfo.Name,ex.Message), executeContext);
            }
        }

    }
}
