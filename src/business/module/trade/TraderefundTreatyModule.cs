/*
 * Sends a refund application for one order as a logged-on business module. It takes the
 * ApplyRefundRequest passed in under "passParam" and stamps it with the current user's name and
 * token. It then sends the request through WSAgent as the ApplyRefund request and hands the
 * response to OnExecuted under the key "agreeRefundResponse". OnExecute runs first, and errors
 * inside the inner block go to OnException.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.business.block;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;

namespace cn.fennonex.desktop.fenxiao.service.business.module.trade {
	[BusinessModule(Name = "TRADEREFUNDTREATY", UserLevel = UserLevel.LOGON, Description = "单笔订单申请退款", BlockType = typeof(TradeBlock))]
	public class TraderefundTreatyModule : BusinessModule {
		protected override void Execute(Object context) {
			try {
				BusinessModuleExecuteContext paramContext = null;

				// A null or wrongly typed context throws here, and the outer catch discards that
				// exception, so the call ends without OnException being reached.
				if (context != null && context is BusinessModuleExecuteContext) {
					paramContext = (BusinessModuleExecuteContext)context;
				}
				else {
					throw new InvalidOperationException("Execute Error");
				}

				try {
					//执行前先执行模块里的特别处理
					this.OnExecute(paramContext);
					Dictionary<string, object> resultDictionary = new Dictionary<string, object>();
					BusinessModuleExecuteResult executeResult = BusinessModuleExecuteResult.SUCCESS;

                    // If the parameter is not an ApplyRefundRequest, the as cast gives null and
                    // the next line throws, which the inner catch reports through OnException.
                    var request = paramContext.CurrentParameters["passParam"] as ApplyRefundRequest;
                    request.UserName = paramContext.CurrentContext.UserName;
                    request.Token = paramContext.CurrentContext.Token;

                    ApplyRefundResponse agreeRefundResponse = WSAgent.Invoke<ApplyRefundRequest>(RequestType.ApplyRefund.Name, request) as ApplyRefundResponse;
                    
                    resultDictionary.Add("agreeRefundResponse", agreeRefundResponse);

					this.OnExecuted(paramContext, executeResult, resultDictionary);
				}
				catch (Exception ex) {
					this.OnException(ex, string.Format("BlockType:[{0}] Module:[{1}] Error:[{2}]", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), paramContext);
				}
			}
			catch (Exception) { }
		}
	}
}
