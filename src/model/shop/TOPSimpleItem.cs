using System;
namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
    /// <summary>
    /// 淘宝商品简要信息
    /// </summary>
    public class TOPSimpleItem
    {
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public Int64 NumIid { get; private set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// 卖家价格
        /// </summary>
        public string Price { get; private set; }

        /// <summary>
        /// 背景颜色
        /// </summary>
        public string BackColor { get; set; }

        //
        // 摘要:
        //     买家承担售后邮费的退款服务id
        public long PostGateId { get; set; }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="isSelected">是否选中</param>
        /// <param name="numIid">商品ID</param>
        /// <param name="title">商品标题</param>
        /// <param name="price">商品卖价</param>
        /// <param name="postgateid">买家承担售后邮费的退款服务id</param>
        public TOPSimpleItem(bool isSelected, Int64 numIid, string title, string price, long postgateid)
        {
            // NumIid, Title and Price cannot change after construction. IsSelected, BackColor and
            // PostGateId can still be set later.
            IsSelected = isSelected;
            NumIid = numIid;
            Title = title;
            // Price is kept as the string it was given. No numeric parsing or validation happens
            // here.
            Price = price;
            PostGateId = postgateid;
            // Every item starts opaque white, written as #AARRGGBB, whatever selection state it
            // was given.
            BackColor = "#FFFFFFFF";
        }
    }
}
