/*
 * Submits a refund-and-return-goods application for a single order. Execute reads the
 * ReturnGoodsRequest under GlobalParameters.RETURN_GOODS_REQUEST and stamps it with the session's
 * user name and token. It then invokes ReturnGoods through WSAgent and hands the response to
 * OnExecuted under RETURN_GOODS. Exceptions after OnExecute are passed to OnException.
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
    /// The attribute registers this module in TradeBlock under the name TRADEREFUNDRERUTN, with
    /// UserLevel.LOGON.
    /// </summary>
    [BusinessModule(Name = "TRADEREFUNDRERUTN", UserLevel = UserLevel.LOGON, Description = "单笔订单申请退款退货操作", BlockType = typeof(TradeBlock))]
    public class TraderefundReturnCargoModule : BusinessModule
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

                        // A missing or mistyped parameter leaves request null, and the next
                        // assignment throws into the inner catch.
                        ReturnGoodsRequest request = executeContext.CurrentParameters[GlobalParameters.RETURN_GOODS_REQUEST] as ReturnGoodsRequest;
                        // UserName and Token are overwritten from CurrentContext, so the caller
                        // only supplies the order details.
                        request.UserName = executeContext.CurrentContext.UserName;
                        request.Token = executeContext.CurrentContext.Token;

                        // The reply is cast with `as`, so a reply of another type is stored as
                        // null under RETURN_GOODS.
                        ReturnGoodsResponse returnGoodsResponse = WSAgent.Invoke(
                            RequestType.ReturnGoods.Name,
                            request) as ReturnGoodsResponse;
                        executeResults.Add(GlobalParameters.RETURN_GOODS, returnGoodsResponse);

                        this.OnExecuted(executeContext, moduleResult, executeResults);
                    }
                    catch (Exception ex)
                    {
                        // OnException gets the same three-line CR LF message layout used by the
                        // other modules.
                        this.OnException(ex, String.Format("Type:{0}\r\nModule:{1}\r\nMessage:{2}",
                            this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
                    }
                }
                else
                {
                    throw new InvalidOperationException("TraderefundReturnCargoModule.Execute 的第1参数不是BusinessModuleExecuteContext类型!");
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
