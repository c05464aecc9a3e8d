/*
 * Marked by its attribute as the BUYCODE module of SoftBlock for logged-on users. It sends a
 * prebuilt activation-code purchase request through WSAgent and returns the reply. The order is
 * OnExecute, then the request lookup and Invoke under BuyActiveCode, then the response stored
 * under the response key, then OnExecuted with SUCCESS. An exception in any of these steps is
 * passed to OnException.
 */
using System;
using System.Collections.Generic;
using FennoNex.Common.SOA;

using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.User;

using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.soft
{
     /// <summary>
     /// 采购软件激活码:
     /// 返回成功时：
     /// 激活码购买：cn.fennonex.desktop.fenxiao.service.business.block.SoftBlock,LOGON,BUYCODE
     /// </summary>
     [BusinessModuleAttribute(Name = "BUYCODE",
         Description = "采购软件激活码",
         BlockType = typeof(SoftBlock),
         UserLevel=UserLevel.LOGON)]
    public class BuyCodeModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            //创建一个结果集
            System.Collections.Generic.Dictionary<string, object> collection
                = new System.Collections.Generic.Dictionary<string, object>();
            var moduleStatus = BusinessModuleExecuteResult.SUCCESS;

            // The result set is created first, but this check sits outside the try, so a missing
            // or wrong context throws straight to the caller.
            if (context == null || !(context is BusinessModuleExecuteContext))
            {
                throw new System.InvalidOperationException("Module#execute:BusinessModuleExecuteContext");
            }

            var thisContext = (BusinessModuleExecuteContext)context;

            try
            {
                OnExecute(thisContext);
                // The request comes prebuilt under KeyForRequest. A value of another type becomes
                // null through as.
                var request = thisContext.CurrentParameters[RESTfulServiceConsumer.KeyForRequest] as BuyActiveCodeRequest;

                #region 业务逻辑

                var response = WSAgent.Invoke(RequestType.BuyActiveCode.Name, request) as BuyActiveCodeResponse;

                #endregion

                collection.Add(BusinessModuleExecuteContext.KeyForResponse, response);

                #region 执行后结果

                // This runs only when Invoke and the collection insert both succeed. OnExecuted
                // receives SUCCESS with the response stored under KeyForResponse.
                OnExecuted(thisContext, moduleStatus, collection);

                #endregion
            }
            catch (System.Exception e)
            {
                //设置返回异常
               collection.Add(BusinessModuleExecuteContext.KeyForResponseStatus, BusinessModuleExecuteResult.NIC_FAIL);
               collection.Add(BusinessModuleExecuteContext.KeyForResponseStatusDescription, e.Message);

                OnException(e, string.Format("执行模块[{0}.{1}]时发生异常:{2}", ModuleInfo.BlockType, ModuleInfo.Name, e.Message), thisContext);

            }
        }




    }
}
