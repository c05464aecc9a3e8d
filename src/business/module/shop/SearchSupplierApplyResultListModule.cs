/*
 * Marked by its attribute as the SEARCHSUPPLIERAPPLYRESULT module of ShopBlock. It forwards a
 * prebuilt wares-list request to the remote agent and returns the reply. Execute checks the
 * context, calls OnExecute, takes the request from the current parameters, invokes
 * GetDistributionedWaresList through WSAgent, stores the response under the response key and calls
 * OnExecuted with SUCCESS. A failure anywhere in that sequence goes to OnException.
 */
using cn.fennonex.desktop.fenxiao.service.business.block;
using FennoNex.Common.SOA;

using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;

using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 供货商查询分销结果接口:
    /// 返回成功时：
    /// 商品分销：cn.fennonex.desktop.fenxiao.service.business.block.ShopBlock,LOGON,SEARCHSUPPLIERAPPLYRESULT
    /// </summary>
    [BusinessModuleAttribute(Name = "SEARCHSUPPLIERAPPLYRESULT",
        Description = "供货商查询分销结果接口",
        BlockType = typeof(ShopBlock),
        UserLevel=UserLevel.LOGON,
        AllowMultipleInstance = true)]
    public class SearchSupplierApplyResultListModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            // This check is thrown before the try block, so a missing or wrong context reaches the
            // caller rather than OnException.
            if (context == null
                || !(context is BusinessModuleExecuteContext))
            {
                throw new System.InvalidOperationException("Module#execute:BusinessModuleExecuteContext");
            }

            //创建一个结果集
            Dictionary<string, object> collection = new Dictionary<string, object>();
            var moduleStatus = BusinessModuleExecuteResult.SUCCESS;

            var thisContext = (BusinessModuleExecuteContext)context;

            try
            {
                OnExecute(thisContext);

                #region 业务逻辑

                // The request arrives prebuilt in the parameters. The as cast yields null for any
                // other type, and that null is passed to WSAgent as it is.
                var request = thisContext.CurrentParameters[RESTfulServiceConsumer.KeyForRequest] as GetDistributionedWaresListRequest;
                var response = WSAgent.Invoke(RequestType.GetDistributionedWaresList.Name, request) as GetDistributionedWaresListResponse;
               
                #endregion

                collection.Add(BusinessModuleExecuteContext.KeyForResponse, response);

                OnExecuted(thisContext, moduleStatus, collection);
            }
            catch (System.Exception e)
            {
                collection.Add(BusinessModuleExecuteContext.KeyForResponseStatusDescription, e.Message);
                collection.Add(BusinessModuleExecuteContext.KeyForResponseStatus, BusinessModuleExecuteResult.NIC_FAIL);

                // OnException receives the exception together with a message built from
                // ModuleInfo's block type, the module name and the exception text.
                OnException(e, string.Format("执行模块[{0}.{1}]时发生异常:{2}", ModuleInfo.BlockType, ModuleInfo.Name, e.Message), thisContext);


            }
        }




    }
}
