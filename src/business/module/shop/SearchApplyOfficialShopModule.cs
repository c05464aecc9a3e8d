/*
 * Queries the server for wares that can be taken on for distribution. The module checks its
 * context, runs the OnExecute hook, sends the caller's GetOfficialRecommendedWaresListRequest
 * through WSAgent, and hands the response to OnExecuted under the key "wareslist". Any exception
 * after the context check is routed to OnException with a message naming the block type and
 * module.
 */
using System;
using System.Collections.Generic;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    //
    // 摘要:
    //     店内系列相关业务: 分销
    [BusinessModuleAttribute(Name = "SEARCHAPPLYOFFICIAL", UserLevel = model.user.UserLevel.LOGON, Description = "查询可分销商品",
        BlockType = typeof(block.ShopBlock), AllowMultipleInstance = true)]
    public class SearchApplyOfficialShopModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext blockContext;
            // A null or differently typed context fails this test. The InvalidOperationException
            // is thrown outside the try below, so it reaches the caller rather than OnException.
            if ((context != null)
                && (context is BusinessModuleExecuteContext))
            {
                blockContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("模块执行入参有误! 入参必须为一个BusinessModuleExecuteContext(或继承自该类型)的类型!!");
            }

            var parameters = new Dictionary<string, object>();
            var moduleResult = BusinessModuleExecuteResult.SUCCESS; // 默认返回成功
            try
            {
                OnExecute(blockContext);

                #region 使用新的SOA框架向SOA服务器发起调用
                //从上下文中第一个参数(当前模块的所有请求参数)获取查询参数
                var request = blockContext.CurrentParameters["current_request"] as GetOfficialRecommendedWaresListRequest;
                // Both the request and the response use as-casts, so a value of another type
                // becomes null. A null response is still stored under "wareslist".
                GetOfficialRecommendedWaresListResponse response = WSAgent.Invoke(RequestType.
                    GetOfficialRecommendedWaresList.Name, request)
                    as GetOfficialRecommendedWaresListResponse;

                parameters.Add("wareslist", response);

                #endregion

                OnExecuted(blockContext, moduleResult, parameters);
            }
            catch (System.Exception ex)
            {
                parameters.Add("errormsg", ex.Message);
                // 严重性故障
                parameters.Add("errorinfo", BusinessModuleExecuteResult.NIC_FAIL);
                OnException(ex, string.Format("业务执行过程中出现异常! BlockType = {0} Module = {1}: {2}",
                    this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), blockContext);
            }
        }
    }
}
