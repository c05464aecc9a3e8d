/*
 * Fetches refund information. The GetRefundInfoRequest from the context parameters gets the user
 * name and token of the current context and is sent through WSAgent as a GetRefundInfo call. Its
 * response is then passed to OnExecuted with SUCCESS. The whole body sits in an outer try whose
 * catch does nothing, so no exception leaves Execute.
 */
using System;
using System.Collections.Generic;
using Com.Elmero.Network.Soap.WsClient;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;
using FennoNex.Material.ServiceDataContract.Category;
using cn.fennonex.desktop.fenxiao.service.protocol.request.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract.Order;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    [BusinessModule(Name = "GETTRADERF", UserLevel = model.user.UserLevel.LOGON, Description = "查看退款信息", BlockType = typeof(block.TradeBlock))]
    public class GetTraderfModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                BusinessModuleExecuteContext executeContext;
                // A wrong or null context throws here, but the outer catch discards it. Neither
                // OnExecute nor OnException runs, and the caller sees a normal return.
                if ((context != null) && (context is BusinessModuleExecuteContext))
                {
                    executeContext = (BusinessModuleExecuteContext)context;
                }
                else
                {
                    throw new InvalidOperationException("执行上下文必须为“BusinessModuleExecuteContext”对象实例");
                }
                try
                {
                    this.OnExecute(executeContext);
                    // The results dictionary is created inside the inner try, so the inner catch
                    // has nothing to fill and only calls OnException.
                    Dictionary<string, object> results = new Dictionary<string, object>();
                    BusinessModuleExecuteResult executeResult = BusinessModuleExecuteResult.SUCCESS;
                    // A missing or mistyped request leaves null. Setting UserName on the next line
                    // then throws into the inner catch.
                    GetRefundInfoRequest request = executeContext.CurrentParameters["GetRefundInfoRequest"] as GetRefundInfoRequest;
                    request.UserName = executeContext.CurrentContext.UserName;
                    request.Token = executeContext.CurrentContext.Token;
                    GetRefundInfoResponse response = WSAgent.Invoke<GetRefundInfoRequest>(RequestType.GetRefundInfo.Name, request) as GetRefundInfoResponse;
                    results.Add(StringTable.Strings.Get(24374), response);
                    this.OnExecuted(executeContext, executeResult, results);
                }
                catch (Exception ex)
                {
                    this.OnException(ex, string.Format(StringTable.Strings.Get(24394), this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
