/*
 * Runs the QUERYUSERWARES step of the shop block. It takes a QueryUserWaresListRequest from the
 * caller's parameters, fills in the logged-in user's name and token, and sends it through WSAgent
 * under the QueryUserWaresList request name. The returned wares list goes to OnExecuted under the
 * key WaresList. Calls run OnExecute, then the remote invoke, then OnExecuted; any exception in
 * between skips OnExecuted and goes to OnException instead.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    /// <summary>
    /// 查询用户商品
    /// </summary>
    [BusinessModule(Name = "QUERYUSERWARES", UserLevel = UserLevel.LOGON,
        Description = "查询用户商品", BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class QueryUserWaresModule : BusinessModule
    {
        #region implements
        /// <summary>
        /// 执行查询用户商品
        /// </summary>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext myContext;
            // Only a BusinessModuleExecuteContext is accepted; anything else throws here, before
            // the try, so OnException is not reached in this case.
            if (context != null && context is BusinessModuleExecuteContext)
            {
                myContext = (BusinessModuleExecuteContext)context;
            }
            else
            {
                throw new InvalidOperationException("context参数没有传值");
            }

            Dictionary<string, object> resultData = new Dictionary<string, object>();
            BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

            try
            {
                OnExecute(myContext);
                // If the entry is not a QueryUserWaresListRequest, the as cast gives null and the
                // next line throws into the catch.
                var request = myContext.CurrentParameters["QueryUserWaresListRequest"] as QueryUserWaresListRequest;

                // User name and token come from the session context and overwrite whatever the
                // caller put in the request.
                request.UserName = myContext.CurrentContext.UserName;
                request.Token = myContext.CurrentContext.Token;

                var response = WSAgent.Invoke(RequestType.QueryUserWaresList.Name, request)
                    as QueryUserWaresListResponse;
                resultData.Add("WaresList", response.WaresInfoList);

                OnExecuted(myContext, result, resultData);
            }
            catch (Exception e)
            {
                resultData.Add("ExceptionMessage", e.Message);
                resultData.Add("ExecuteResult", BusinessModuleExecuteResult.NIC_FAIL);

                OnException(e, string.Format("[模块异常] BlockType:[{0}] ModuleName:[{1}] ExceptionMessage:[{2}] -- ",
                    ModuleInfo.BlockType, ModuleInfo.Name, e.Message), myContext);
            }
        }
        #endregion
    }
}
