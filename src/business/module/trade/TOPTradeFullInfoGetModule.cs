/*
 * Fetches one trade's receiver details through the Top.Api trade full-info call and accepts them
 * only while the trade and its orders wait for payment. Execute builds a DefaultTopClient from the
 * API URL, app key and secret held in GlobalParameters. It requests the listed fields for the
 * trade id found in the parameters and runs the call with the session string from the parameters.
 * A trade in the right state puts a TOPSimpleTradeItem under QUERY_TRADE_RESULT, while the other
 * outcomes set ERROR_STATUS with a message and error code. Both end in OnExecuted, and exceptions
 * go to OnException.
 */
using System;
using System.Collections.Generic;
using Top.Api.Domain;
using System.ServiceModel;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.utils;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// Unlike the other trade modules here, this one sets AllowMultipleInstance and uses
    /// UserLevel.TAOBAO instead of LOGON.
    /// </summary>
    [BusinessModule(Name = "TOP_TRADE_GET", UserLevel = UserLevel.TAOBAO, Description = "获取淘宝订单信息", BlockType = typeof(TradeBlock), AllowMultipleInstance = true)]
    public class TOPTradeFullInfoGetModule : BusinessModule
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


                        Top.Api.ITopClient client = new Top.Api.DefaultTopClient(GlobalParameters.TAOBAO_API_URL, GlobalParameters.MIREVO_TAOBAO_APPKEY, GlobalParameters.MIREVO_TAOBAO_APPSECRET);
                        Top.Api.Request.TradeFullinfoGetRequest request = new Top.Api.Request.TradeFullinfoGetRequest();

                        // The fields asked for include status, for the trade-level check, and
                        // orders.status, for the per-order loop below, as well as the receiver
                        // details copied into the result.
                        request.Fields = "receiver_name,receiver_state,receiver_city,receiver_district,receiver_zip,receiver_address,buyer_memo,"
                                       + "status,receiver_mobile,orders.status";
                        // A missing TRADE_ID gives 0L. The cast unboxes, so the stored value must
                        // be a boxed long, and a boxed int would throw InvalidCastException.
                        request.Tid = (long)executeContext.CurrentParameters.GetValueOrDefault(GlobalParameters.TRADE_ID, 0L);

                        // A missing session becomes the empty string, and a value of another type
                        // becomes null through the `as` cast.
                        Top.Api.Response.TradeFullinfoGetResponse response = client.Execute(request, executeContext.CurrentParameters.GetValueOrDefault(GlobalParameters.TAOBAO_SESSION, string.Empty) as String);
                        // A null Trade is treated as a failed query, and the response's SubErrMsg
                        // and ErrCode are passed on.
                        if (response.Trade != null)
                        {
                            // The trade must be TRADE_NO_CREATE_PAY and have at least one order,
                            // otherwise the else branch reports the waiting-for-payment message.
                            if (response.Trade.Status == "TRADE_NO_CREATE_PAY" && response.Trade.Orders.Count > 0)
                            {
                                // Every order writes the same keys with the indexer, so later
                                // orders overwrite earlier values, but once an order sets
                                // ERROR_STATUS no later order resets it. Example: with orders
                                // waiting, shipped and waiting, the result holds both
                                // QUERY_TRADE_RESULT and the status message, and moduleResult is
                                // ERROR_STATUS.
                                foreach (Order order in response.Trade.Orders)
                                {
                                    if (order.Status == "TRADE_NO_CREATE_PAY")
                                    {
                                        // IsError belongs to the whole response rather than the
                                        // order, so every waiting order takes the same branch.
                                        if (response.IsError)
                                        {
                                            moduleResult = BusinessModuleExecuteResult.ERROR_STATUS;
                                            executeResults[GlobalParameters.QUERY_TRADE_TAOBAO_MSG] = response.SubErrMsg;
                                            executeResults[GlobalParameters.QUERY_TRADE_TAOBAO_CODE] = response.ErrCode;
                                        }
                                        else
                                        {
                                            // The item is built from trade-level receiver fields,
                                            // so it is identical for every matching order.
                                            executeResults[GlobalParameters.QUERY_TRADE_RESULT] = new TOPSimpleTradeItem(response.Trade.ReceiverName,
                                            response.Trade.ReceiverState,
                                            response.Trade.ReceiverCity,
                                            response.Trade.ReceiverDistrict,
                                            response.Trade.ReceiverZip,
                                            response.Trade.ReceiverAddress,
                                            response.Trade.BuyerMemo,
                                            response.Trade.ReceiverMobile);
                                        }
                                    }
                                    else
                                    {
                                        // An order in any other state marks the whole query
                                        // ERROR_STATUS with the fixed waiting-for-payment notice.
                                        moduleResult = BusinessModuleExecuteResult.ERROR_STATUS;
                                        executeResults[GlobalParameters.QUERY_TRADE_TAOBAO_MSG] = "订单状态需为 “等待付款”";
                                        executeResults[GlobalParameters.QUERY_TRADE_TAOBAO_CODE] = response.ErrCode;
                                    }
                                }
                            }
                            else
                            {
                                moduleResult = BusinessModuleExecuteResult.ERROR_STATUS;
                                // Add cannot collide here because nothing has been written to the
                                // dictionary on this branch.
                                executeResults.Add(GlobalParameters.QUERY_TRADE_TAOBAO_MSG, "订单状态需为 “等待付款”");
                                executeResults.Add(GlobalParameters.QUERY_TRADE_TAOBAO_CODE, response.ErrCode);
                            }
                        }
                        else
                        {
                            moduleResult = BusinessModuleExecuteResult.ERROR_STATUS;
                            executeResults.Add(GlobalParameters.QUERY_TRADE_TAOBAO_MSG, response.SubErrMsg);
                            executeResults.Add(GlobalParameters.QUERY_TRADE_TAOBAO_CODE, response.ErrCode);
                        }

                        // OnExecuted is reached for both SUCCESS and ERROR_STATUS, so callers tell
                        // them apart by moduleResult and the keys present.
                        this.OnExecuted(executeContext, moduleResult, executeResults);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the client call, for example a null Orders list, end
                        // here rather than in OnExecuted.
                        this.OnException(ex, String.Format("Type:{0}\r\nModule:{1}\r\nMessage:{2}",
                            this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
                    }


                }
                else
                {
                    throw new InvalidOperationException("TOPTradeFullInfoGetModule.Execute 的第1参数不是BusinessModuleExecuteContext类型!");
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
