/*
 * Holds the reply to the order-and-item match query, deserialized from XML whose root element is
 * "shopinfo". Each "orderlist" element becomes a Tid_numidEntities in ShopList.
 */
using System;
using System.Collections.ObjectModel;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    //
    // 摘要:
    //     订单是否下单和商品是否匹配查询响应
    [Serializable]
    [XmlRoot("shopinfo")]
    public class ItemQueryByidResponse : MireVoResponse<TradeResponseStatusCode>
    {
        //
        // 摘要:
        //     根据Token获取用户订单信息
        private ObservableCollection<Tid_numidEntities> tradeListsList;

        [MireVoResponseListField("orderlists", false, false)]
        [XmlArrayItem("orderlist", typeof(Tid_numidEntities))]
        public ObservableCollection<Tid_numidEntities> ShopList
        {
            get { return tradeListsList; }
            set { tradeListsList = value; }
        }
        //
        // 摘要:
        //     获取当前响应信息对应的请求状态码: 通过本方法, 方便用户对具体的响应进行区分.
        //
        // 返回结果:
        //     请求状态码(RequestStatusCode类型或其子类)
        public override TradeResponseStatusCode GetStatusCode()
        {
            // Reads the status kept by the base class as a TradeResponseStatusCode, the status
            // type this response declares.
            return (TradeResponseStatusCode)Status;
        }
        //
        // 摘要:
        //     初始化响应特殊字段: 如果响应中需要进行额外的初始化, 请重载该方法; 调用基类的该方法没有实际意义.
        //     该方法会在默认构造方法中进行调用.
        public override void InitSpecialFields()
        {
            // Calls InitFields on every entry. ShopList must be non-null by this point, since
            // foreach over null throws NullReferenceException.
            foreach (var trade in this.ShopList)
            {
                trade.InitFields();
            }

        }
    }
}
