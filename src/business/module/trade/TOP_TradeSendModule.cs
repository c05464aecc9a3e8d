/*
 * Ships a trade through the Taobao open platform's offline-logistics send call. Execute first
 * makes sure the seller has a logistics address, adding a fixed one if the search finds none. Only
 * then does it signal OnExecute, build the send request from the tid, companyCode, outSid and
 * session parameters, and record the outcome for OnExecuted. Both steps build their own
 * DefaultTopClient with the same API URL and app credentials.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.utils;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;


namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    [BusinessModule(
        Name = "TOP_TRADESEND",
        UserLevel = cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.LOGON,
        Description = "联系物流（线下物流）发货",
        BlockType = typeof(TradeBlock),
        AllowMultipleInstance = true
    )]
    public class TOP_TradeSendModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            if (context == null || !(context is BusinessModuleExecuteContext))
            {
                throw new InvalidOperationException("context参数类型不正确");
            }
            BusinessModuleExecuteContext currentContext = (BusinessModuleExecuteContext)context;

            // Runs before OnExecute and outside any try, so an exception during the address lookup
            // goes straight to the caller and OnExecute is never raised.
            CheckAndAddLogisticsAddress(currentContext);

            base.OnExecute(currentContext);
            Dictionary<string, object> executeResult = new Dictionary<string, object>();
            // Stays SUCCESS on every path; the send outcome travels in executeResult instead.
            BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

            ITopClient client = new DefaultTopClient(GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY", "YOUR_APP_SECRET");
            LogisticsOnlineSendRequest req = new LogisticsOnlineSendRequest();
            // tid must be present and decimal. A missing key yields an empty string and a
            // non-string value yields null, and long.Parse throws on both.
            req.Tid = long.Parse(currentContext.CurrentParameters.GetValueOrDefault("tid", string.Empty) as string);
            req.CompanyCode = currentContext.CurrentParameters.GetValueOrDefault("companyCode", string.Empty) as string;
            req.OutSid = currentContext.CurrentParameters.GetValueOrDefault("outSid", string.Empty) as string;

            LogisticsOnlineSendResponse rsp = client.Execute(req, currentContext.CurrentParameters.GetValueOrDefault("session", string.Empty) as string);

            // A null response is recorded as TIMEOUT, with no IS_SUCCESS key.
            if (rsp == null)
            {
                executeResult.Add("RESULT", BusinessModuleExecuteResult.TIMEOUT);//发货结果
            }
            else
            {
                // On an API error the platform's sub-error message is kept and IS_SUCCESS is
                // false; otherwise IS_SUCCESS copies the shipping flag.
                if (rsp.IsError)
                {
                    executeResult.Add("MESSAGE", rsp.SubErrMsg);//发货结果
                    executeResult.Add("IS_SUCCESS", false);//发货结果
                }
                else
                {
                    executeResult.Add("IS_SUCCESS", rsp.Shipping.IsSuccess);//发货结果
                }
            }
            base.OnExecuted(currentContext, result, executeResult);
        }

        /// <summary>
        /// 查看是否存在对应的物流地址，如果不存在的话就添加一个
        /// </summary>
        private void CheckAndAddLogisticsAddress(BusinessModuleExecuteContext currentContext)
        {
            string url = GlobalParameters.TAOBAO_API_URL;
            string appKey = "YOUR_APP_KEY";
            string appSecret = "YOUR_APP_SECRET";

            string session = currentContext.CurrentParameters.GetValueOrDefault("session", string.Empty) as string;

            ITopClient client = new DefaultTopClient(url, appKey, appSecret);
            LogisticsAddressSearchRequest req = new LogisticsAddressSearchRequest();
            req.Rdef = "true";
            LogisticsAddressSearchResponse rsp = client.Execute(req, session);
            // The add below runs only when this search returns a null or empty address list.
            if (rsp.Addresses == null || rsp.Addresses.Count == 0)
            {
                LogisticsAddressAddRequest addReq = new LogisticsAddressAddRequest();
                //此处为JPay测试用的数据
                addReq.ContactName = "张三";
                addReq.Province = "广东省";
                addReq.City = "深圳市";
                addReq.Country = "南山区";
                addReq.Addr = "示例路1号示例大楼101";
                addReq.ZipCode = "518054";
                addReq.Phone = "0755-00000000";
                addReq.MobilePhone = "13800000000";
                addReq.SellerCompany = "示例商贸公司";
                addReq.Memo = "JPay发货地址";
                addReq.GetDef = true;
                addReq.CancelDef = true;

                // Execute continues to the send whatever this add returns.
                var addRsp = client.Execute(addReq, session);
            }
        }
    }
}
