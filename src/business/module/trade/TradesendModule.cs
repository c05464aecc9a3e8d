/*
 * Ships a single order through the remote service. Execute takes the SendGoodsRequest stored under
 * GlobalParameters.SEND_GOODS_REQUEST, sets its UserName and Token from CurrentContext, invokes
 * SendGoods through WSAgent and passes the response to OnExecuted under SEND_GOODS. Exceptions
 * raised after OnExecute are reported through OnException.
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
    /// The attribute registers this module as TRADESEND in TradeBlock, with UserLevel.LOGON.
    /// </summary>
    [BusinessModule(Name = "TRADESEND", UserLevel = UserLevel.LOGON, Description = "单笔订单发货", BlockType = typeof(TradeBlock))]
    public class TradesendModule : BusinessModule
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

                        // If the parameter is absent or of another type, request is null and
                        // setting UserName throws, which ends in the inner catch.
                        SendGoodsRequest request = executeContext.CurrentParameters[GlobalParameters.SEND_GOODS_REQUEST] as SendGoodsRequest;
                        // The session's credentials always replace any set by the caller.
                        request.UserName = executeContext.CurrentContext.UserName;
                        request.Token = executeContext.CurrentContext.Token;

                        // A reply of another type becomes null through `as` and is still stored
                        // and passed to OnExecuted.
                        SendGoodsResponse sendGoodsResponse = WSAgent.Invoke(
                            RequestType.SendGoods.Name,
                            request) as SendGoodsResponse;
                        executeResults.Add(GlobalParameters.SEND_GOODS, sendGoodsResponse);

                        
                        this.OnExecuted(executeContext, moduleResult, executeResults);
                    }
                    catch (Exception ex)
                    {
                        // OnException receives the exception, the formatted message with block
                        // type and module name, and the context.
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
