/*
 * Confirms receipt of goods for a single order. Execute takes the ReceiveAndConfirmOrderRequest
 * stored under GlobalParameters.CONFIEM_ORDER_REQUEST and fills in its UserName and Token from
 * CurrentContext. It then invokes ReceiveAndConfirmOrder through WSAgent and passes the response
 * to OnExecuted under CONFIEM_ORDER. Exceptions raised after OnExecute go to OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// The attribute registers this module as TRADEFINISH in TradeBlock, with UserLevel.LOGON.
    /// </summary>
    [BusinessModule(Name = "TRADEFINISH", UserLevel = UserLevel.LOGON, Description = "单笔订单确认收货", BlockType = typeof(TradeBlock))]
    public class TradefinishModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            try
            {
                if (context is BusinessModuleExecuteContext)
                {
                    BusinessModuleExecuteContext executeContext = (BusinessModuleExecuteContext)context;
                    try
                    {
                        this.OnExecute(executeContext);

                        Dictionary<String, Object> executeResults = new Dictionary<String, Object>();
                        BusinessModuleExecuteResult moduleResult = BusinessModuleExecuteResult.SUCCESS;

                        // The request must be stored under CONFIEM_ORDER_REQUEST as this type,
                        // otherwise request is null and the next line throws into the inner catch.
                        ReceiveAndConfirmOrderRequest request = executeContext.CurrentParameters[GlobalParameters.CONFIEM_ORDER_REQUEST] as ReceiveAndConfirmOrderRequest;
                        // Credentials always come from the current session, replacing anything the
                        // caller set.
                        request.UserName = executeContext.CurrentContext.UserName;
                        request.Token = executeContext.CurrentContext.Token;

                        // The `as` cast makes a reply of another type arrive as null under
                        // CONFIEM_ORDER.
                        ReceiveAndConfirmOrderResponse confirmOrderResponse = WSAgent.Invoke(
                            RequestType.ReceiveAndConfirmOrder.Name,
                            request) as ReceiveAndConfirmOrderResponse;

                        // Input and output use different keys, CONFIEM_ORDER_REQUEST and
                        // CONFIEM_ORDER.
                        executeResults.Add(GlobalParameters.CONFIEM_ORDER, confirmOrderResponse);

                        
                        this.OnExecuted(executeContext, moduleResult, executeResults);
                    }
                    catch (Exception ex)
                    {
                        // The reported message names the block type and module name from
                        // ModuleInfo.
                        this.OnException(ex, String.Format("Type:{0}\r\nModule:{1}\r\nMessage:{2}",
                            this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
                    }
                }
                else
                {
                    throw new InvalidOperationException("TradesendModule.Execute 的第1参数不是BusinessModuleExecuteContext类型!");
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
