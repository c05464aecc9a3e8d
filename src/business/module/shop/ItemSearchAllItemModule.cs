/*
 * Queries full ware information. It takes the QueryWaresFullInfoListRequest from the context
 * parameters and stamps it with the user name and token of the current context. It then invokes
 * QueryWaresFullInfoList through WSAgent and passes the response to OnExecuted as SUCCESS. Unlike
 * the other modules, its attribute sets AllowMultipleInstance.
 */
using System;
using System.Collections.Generic;
using Com.Elmero.Network.Soap.WsClient;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;
using FennoNex.Material.ServiceDataContract.Category;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model;
using FennoNex.Common.SOA;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    [BusinessModule(Name = "SEARCHALLITEM", UserLevel = model.user.UserLevel.LOGON, Description = "按商品类型搜索商品信息[0 所有 1 仓库中的商品 2 出售中的商品]", BlockType = typeof(block.ShopBlock), AllowMultipleInstance = true)]
    public class ItemSearchAllItemModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // A wrong or null context throws InvalidOperationException here, outside the try, so
            // OnExecute and OnException are both skipped.
            if ((context != null) && (context is BusinessModuleExecuteContext))
            {
                executeContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("执行上下文必须为“BusinessModuleExecuteContext”对象实例");
            }
            System.Collections.Generic.Dictionary<string, object> results = new System.Collections.Generic.Dictionary<string, object>();
            try
            {
                this.OnExecute(executeContext);
                // Suppose the stored parameter is missing or of another type. The as cast then
                // gives null, and the next line throws NullReferenceException. The catch turns
                // that into an OnException call, and no service call is made.
                QueryWaresFullInfoListRequest request = executeContext.CurrentParameters[StringTable.Strings.Get(24518)] as QueryWaresFullInfoListRequest;
                // Credentials always come from the current context and overwrite whatever the
                // caller set. The request is the same object held in the parameters, so the
                // caller's object changes in place.
                request.UserName = executeContext.CurrentContext.UserName;
                request.Token = executeContext.CurrentContext.Token;
                QueryWaresFullInfoListResponse response = WSAgent.Invoke<QueryWaresFullInfoListRequest>(RequestType.QueryWaresFullInfoList.Name, request) as QueryWaresFullInfoListResponse;
                results.Add(StringTable.Strings.Get(24538), response);
                this.OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, results);
            }
            catch (Exception ex)
            {
                results.Add(StringTable.Strings.Get(24558), ex.Message);
                results.Add(StringTable.Strings.Get(24582), BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(ex, string.Format(StringTable.Strings.Get(24598), this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
            }
        }
    }
}
