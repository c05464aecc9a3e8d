/*
 * Runs the QUERYBYCANDITION step of the shop block. It reads a QueryWarseByConditionListRequest
 * stored under the key SearchModel, fills in the session's user name and token, and invokes the
 * remote QueryWarseByConditionList request through WSAgent. The whole response goes back to
 * OnExecuted under the same SearchModel key. The order is OnExecute, invoke, OnExecuted; an
 * exception anywhere in the try skips OnExecuted and is reported through OnException.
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
    /// 商品搜索
    /// </summary>
    [BusinessModule(Name = "QUERYBYCANDITION", UserLevel = UserLevel.LOGON,
        Description = "根据条件进行搜索", BlockType = typeof(ShopBlock), AllowMultipleInstance = true)]
    public class SearchByCondition : BusinessModule
    {
        #region implements
        /// <summary>
        /// 执行商品搜索
        /// </summary>
        protected override void Execute(object context)
        {
            BusinessModuleExecuteContext myContext;
            // A null context or one of another type throws here, outside the try, so the exception
            // reaches the caller instead of OnException.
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
                var request = myContext.CurrentParameters["SearchModel"] as QueryWarseByConditionListRequest;

                request.UserName = myContext.CurrentContext.UserName;
                request.Token = myContext.CurrentContext.Token;

                var response = WSAgent.Invoke(RequestType.QueryWarseByConditionList.Name, request) as QueryWarseByConditionListResponse;
                // Unlike the wares list module, this stores the full response object rather than
                // one of its lists, under the same key the request was read from.
                resultData.Add("SearchModel", response);

                OnExecuted(myContext, result, resultData);
            }
            catch (Exception e)
            {
                resultData.Add("ExceptionMessage", e.Message);
                // On failure, resultData carries the exception text and the NIC_FAIL result, and
                // the formatted log line names the block type and module name.
                resultData.Add("ExecuteResult", BusinessModuleExecuteResult.NIC_FAIL);
                OnException(e, string.Format("[模块异常] BlockType:[{0}] ModuleName:[{1}] ExceptionMessage:[{2}] -- ",
                    ModuleInfo.BlockType, ModuleInfo.Name, e.Message), myContext);
            }
        }
        #endregion
    }
}
