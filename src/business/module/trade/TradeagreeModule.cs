/*
 * Agrees to the refund of a single order through a request object, without going through WSAgent.
 * Execute builds a TradeagreeRequest, fills it from CurrentParameters and runs it against
 * CurrentConfig. An error status reports ERROR_STATUS with an empty outputs dictionary. Otherwise
 * the response Fields become the outputs passed to OnExecuted. An outer catch absorbs every
 * exception, so Execute returns normally even on a bad context.
 */
using cn.fennonex.desktop.fenxiao.service.business;
using FennoNex.Common.FennoNexException;
using FennoNex.Common.Util;
using System.Collections.Generic;
using FennoNex.Common.SOA;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.business.block;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
namespace cn.fennonex.desktop.fenxiao.service.business.module.trade
{
    /// <summary>
    /// 捷贝订单同意退款
    /// </summary>
    [BusinessModule(Name = "TRADEAGREE", UserLevel = UserLevel.LOGON, Description = "单笔订单同意退款", BlockType = typeof(cn.fennonex.desktop.fenxiao.service.business.block.TradeBlock))]
    public class TradeagreeModule : BusinessModule
    {
        protected override void Execute(object context)
        {
            // This outer try also swallows the InvalidOperationException for a bad context, and
            // anything OnException throws.
            try
            {
                BusinessModuleExecuteContext executeContext;
                if (context != null && context is BusinessModuleExecuteContext)
                {
                    executeContext = context as BusinessModuleExecuteContext;
                }
                else
                {
                    throw new System.InvalidOperationException("必须有业务单元执行上下文BusinessModuleExecuteContext参数");
                }

                try
                {
                    this.OnExecute(executeContext);
                    #region 核心业务逻辑
                    // Outputs is declared inside the try, so the failure path has no outputs to
                    // fill.
                    Dictionary<string, object> outputs = new Dictionary<string, object>();
                    BusinessModuleExecuteResult result = BusinessModuleExecuteResult.SUCCESS;

                    //订单同意退款
                    TradeagreeRequest aRequest = new TradeagreeRequest();
                    // AutoApply fills the request's fields from the current parameters before it
                    // is executed.
                    aRequest.AutoApply(executeContext.CurrentParameters);
                    TradeagreeResponse aResponse = aRequest.Execute(executeContext.CurrentConfig);
                    // When StatusInformation.IsError is true, the result is ERROR_STATUS and
                    // outputs stays empty. Otherwise outputs is replaced by aResponse.Fields and
                    // the result stays SUCCESS.
                    if (aResponse.StatusInformation.IsError)
                    {
                        result = BusinessModuleExecuteResult.ERROR_STATUS;
                    }
                    else
                    {
                        outputs = aResponse.Fields;
                    }

                    #endregion

                    this.OnExecuted(executeContext, result, outputs);
                }
                catch (System.Exception ex)
                {
                    // Unlike the modules that call WSAgent, this path adds no NIC_FAIL or message
                    // entries. Only the formatted text reaches OnException.
                    this.OnException(ex, string.Format("业务单元[{0}][{1}]执行失败,错误消息详细：[{2}]", this.ModuleInfo.BlockType, this.ModuleInfo.Name, ex.Message), executeContext);
                }
            }
            catch (System.Exception)
            { }
        }
    }
}
