/*
 * Holds a refund-order list read from an "orderinfo" XML root, with each item under "orderlist".
 * The status converts to the trade status-code type, and each item gets its own field setup.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    /// <summary>
    /// 售后订单列表响应协议
    /// </summary>
    [Serializable]
    [XmlRoot("orderinfo")]
    public class TraderflistResponse : MireVoResponse<TradeResponseStatusCode>
    {
        /// <summary>
        /// 退款单列表
        /// </summary>
        [XmlArrayItem("orderlist", typeof(TraderfItem))]
        [MireVoResponseListField("orderlists", false,  false)]
        public ObservableCollection<TraderfItem> TraderfList { get; set; }

        /// <summary>
        /// 获取状态码
        /// </summary>
        /// <returns></returns>
        public override TradeResponseStatusCode GetStatusCode()
        {
            // An explicit enum cast keeps the numeric value even if no enum member matches it.
            return (TradeResponseStatusCode)this.Status;
        }

        /// <summary>
        /// 初始化特殊字段
        /// </summary>
        public override void InitSpecialFields()
        {
            // TraderfList must be filled first; foreach over a null list throws
            // NullReferenceException.
            foreach (var item in TraderfList)
            {
                item.InitFields();
            }
        }
    }
}
