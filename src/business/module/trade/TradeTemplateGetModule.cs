/*
 * Marked by its attribute as the TRADETEMPLATEGET module of TradeBlock. It builds a
 * TradeTemplateGetRequest from the current parameters and the signed-in context, then executes it
 * against the current configuration. A service error status is reported as ERROR_STATUS with its
 * description and code. On success the response's field dictionary becomes the result set. Both
 * outcomes go to OnExecuted, and exceptions go to OnException. An outer catch swallows everything
 * else, including a bad context.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 产品:根据UserID查看运费模板
    /// 返回成功时：
    /// 交易方式：cn.fennonex.desktop.fenxiao.service.business.block.TradeBlock,LOGON,TRADETEMPLATEGET
    /// </summary>
    [BusinessModuleAttribute(Name = "TRADETEMPLATEGET",
        Description = "根据UserID查看运费模板",
        BlockType = typeof(TradeBlock),
        UserLevel = UserLevel.LOGON,
        AllowMultipleInstance = true)]
    class TradeTemplateGetModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                // This InvalidOperationException is caught by the outer empty catch, so a bad
                // context ends the call silently and OnException is never called.
                if (context == null || !(context is BusinessModuleExecuteContext))
                {
                    throw new System.InvalidOperationException("Module#execute:BusinessModuleExecuteContext");
                }

                var thisContext = (BusinessModuleExecuteContext)context;

                try
                {
                    OnExecute(thisContext);
                    var collection = new Dictionary<string, object>();
                    var moduleStatus = BusinessModuleExecuteResult.SUCCESS;

                    #region 业务逻辑
                    var request = new TradeTemplateGetRequest();
                    // AutoApply fills the request from the current parameters first. UserId and
                    // Token are set afterwards, so the context's values replace any that came in
                    // through the parameters.
                    request.AutoApply(thisContext.CurrentParameters);
                    request.UserId = thisContext.CurrentContext.UserId;
                    request.Token = thisContext.CurrentContext.Token;
                    var response = request.Execute(thisContext.CurrentConfig);

                    // An error status is not an exception. The module reports ERROR_STATUS with
                    // the service's description and status code, and OnExecuted still runs.
                    if (response.StatusInformation.IsError)
                    {
                        moduleStatus = BusinessModuleExecuteResult.ERROR_STATUS;
                        collection.Add(BusinessModuleExecuteContext.KeyForResponseStatusDescription, response.StatusInformation.Description);
                        collection.Add(BusinessModuleExecuteContext.KeyForResponseStatusCode, response.StatusInformation.StatusCode);
                    }
                    else
                    {
                        // On success the response's own Fields dictionary replaces the empty
                        // result set and is passed to OnExecuted unchanged.
                        collection = response.Fields;
                    }
                    #endregion


                    OnExecuted(thisContext, moduleStatus, collection);
                }
                catch (System.Exception e)
                {
                    OnException(e, string.Format("执行模块[{0}.{1}]时发生异常:{2}", ModuleInfo.BlockType, ModuleInfo.Name, e.Message), thisContext);
                }
            }
            catch (System.Exception)
            {
            }
        }

    }

}
