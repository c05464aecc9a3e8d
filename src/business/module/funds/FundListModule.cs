/*
 * Runs the fund list query. It takes a GetFundsListRequest from the execute context's parameters,
 * sends it through WSAgent as a GetFundsList call, and reports the response through OnExecuted
 * with SUCCESS. A context of any other type throws before anything runs. Later failures go to
 * OnException instead of being thrown.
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
    [BusinessModule(Name = "FUNDLIST", UserLevel = model.user.UserLevel.LOGON, Description = "资金明细对账查询", BlockType = typeof(block.FundsBlock))]
    public class FundListModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext executeContext;
            // The type check sits outside the try. A wrong or null context therefore reaches the
            // caller as InvalidOperationException, and OnExecute is never called.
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
                // The as cast gives null when the stored object is some other type, and that null
                // is what gets sent.
                GetFundsListRequest request = executeContext.CurrentParameters[StringTable.Strings.Get(24722)] as GetFundsListRequest;
                GetFundsListResponse response = WSAgent.Invoke<GetFundsListRequest>(RequestType.GetFundsList.Name, request) as GetFundsListResponse;
                // A response of another type also becomes null, but it is still stored and
                // reported as SUCCESS.
                results.Add(StringTable.Strings.Get(24742), response);
                this.OnExecuted(executeContext, BusinessModuleExecuteResult.SUCCESS, results);
            }
            catch (Exception ex)
            {
                results.Add(StringTable.Strings.Get(24762), ex.Message);
                results.Add(StringTable.Strings.Get(24786), BusinessModuleExecuteResult.NIC_FAIL);
                this.OnException(ex, string.Format(StringTable.Strings.Get(24802), this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
            }
        }
    }
}
