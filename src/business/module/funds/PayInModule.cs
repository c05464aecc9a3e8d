/*
 * Takes the RedeemRequest stored under the literal key "RedeemRequest", sends it through WSAgent
 * as a Redeem call, and hands the response to OnExecuted with SUCCESS. The request is sent exactly
 * as found. Unlike the shop and trade modules, this one does not copy the user name or token from
 * the context onto it.
 */
using System;
using System.Collections.Generic;
using Com.Elmero.Network.Soap.WsClient;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;
using cn.fennonex.desktop.fenxiao.service.business.block;
using FennoNex.Material.ServiceDataContract.Order;
using FennoNex.Material.ServiceDataContract.Funds;
using FennoNex.Common.SOA;

namespace cn.fennonex.desktop.fenxiao.service.business.module.funds
{
    [BusinessModule(Name = "PAYIN", UserLevel = model.user.UserLevel.LOGON, Description = "为平台储值", BlockType = typeof(block.FundsBlock))]
    public class PayInModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // This check runs before the try, so a bad context throws to the caller rather than
            // reaching OnException.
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
                // The outcome starts as SUCCESS and never changes here. A failure shows only by
                // control reaching the catch block.
                BusinessModuleExecuteResult executeResult = BusinessModuleExecuteResult.SUCCESS;
                RedeemRequest request = executeContext.CurrentParameters["RedeemRequest"] as RedeemRequest;
                RedeemResponse response = WSAgent.Invoke<RedeemRequest>(RequestType.Redeem.Name, request) as RedeemResponse;
                results.Add(StringTable.Strings.Get(24946), response);
                this.OnExecuted(executeContext, executeResult, results);
            }
            catch (Exception ex)
            {
                // The message and NIC_FAIL go into the local results. OnException receives three
                // things: the exception, a message formatted from block type, module name and
                // exception text, and the context.
                results.Add(StringTable.Strings.Get(24966), ex.Message);
                results.Add(StringTable.Strings.Get(24990), BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(ex, string.Format(StringTable.Strings.Get(25006), this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
            }
        }
    }
}
