using System;

namespace cn.fennonex.desktop.fenxiao.service.model.trade
{
    /// <summary>
    /// Holds one order line. Each time lives only in its string property, and the DateTime property
    /// of the same name is a view over that text. Address is derived from Province, City, District
    /// and ShortAddress joined with no separator, and null parts add nothing.
    /// </summary>
    public class TOPSimpleTradeItem
    {
        /// <summary>
        /// 收货人姓名
        /// </summary>
        public string Consignee { get; set; }

        /// <summary>
        /// 收货人所在省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 收货人所在城市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 收货人所在地区
        /// </summary>
        public string District { get; set; }

        /// <summary>
        /// 收货人邮编信息
        /// </summary>
        public string Zip { get; set; }

        /// <summary>
        /// 收货人手机号码
        /// </summary>
        public string Telphone { get; set; }

        /// <summary>
        /// 收货人详细地址
        /// </summary>
        public string ShortAddress { get; set; }

        /// <summary>
        /// 收货人陆续住址
        /// </summary>
        public string Address { get { return this.Province + this.City + this.District + this.ShortAddress; } }

        /// <summary>
        /// 买家留言
        /// </summary>
        public string BuyerMemo { get; set; }

        /// <summary>
        /// 交易状态
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 交易编号
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// 淘宝商品编号
        /// </summary>
        public string Num_iid { get; set; }

        /// <summary>
        /// 淘宝商品外部编号
        /// </summary>
        public string Outer_iid { get; set; }

        /// <summary>
        /// 交易订单状态
        /// </summary>
        public string OrderStatusName { get; set; }

        /// <summary>
        /// 买家旺旺
        /// </summary>
        public string BuyerWangWang { get; set; }

        /// <summary>
        /// 买家QQ号
        /// </summary>
        public string BuyerQQ { get; set; }

        /// <summary>
        /// 卖家QQ号
        /// </summary>
        public string SellerQQ { get; set; }

        /// <summary>
        /// 卖家旺旺
        /// </summary>
        public string SellerWangWang { get; set; }

        /// <summary>
        /// 总金额
        /// </summary>
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// 卖家登录名
        /// </summary>
        public string Seller { get; set; }

        /// <summary>
        /// 卖家电话
        /// </summary>
        public string Scontact { get; set; }

        /// <summary>
        /// 卖家真实名称
        /// </summary>
        public string SellerTrueName { get; set; }

        /// <summary>
        /// 卖家固话
        /// </summary>
        public string SellerTelPhone { get; set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        public string WaresTitle { get; set; }

        /// <summary>
        /// 商品图片
        /// </summary>
        public string WaresImageUrl { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        public string Waresid { get; set; }

        /// <summary>
        /// 商品价格
        /// </summary>
        public decimal Inprice { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Num { get; set; }

        /// <summary>
        /// 快递方式
        /// </summary>
        public string PostWayString { get; set; }

        /// <summary>
        /// 快递类型
        /// </summary>
        public int PostType { get; set; }

        /// <summary>
        /// 快递费用
        /// </summary>
        public decimal PostFee { get; set; }

        /// <summary>
        /// 买家昵称
        /// </summary>
        public string Buyer { get; set; }

        /// <summary>
        /// 买家手机
        /// </summary>
        public string Bcontact { get; set; }

        /// <summary>
        /// 买家真实姓名
        /// </summary>
        public string BuyerTrueName { get; set; }

        /// <summary>
        /// 买家固话
        /// </summary>
        public string BuyerTelPhone { get; set; }

        /// <summary>
        /// 商品规格编号
        /// </summary>
        public int SkuId { get; set; }

        /// <summary>
        /// 订单创建时间
        /// </summary>
        public string AddTimeString { get; set; }

        /// <summary>
        /// 订单创建时间
        /// </summary>
        public DateTime AddTime {
            // Reads the stored text each time, so the string stays the single source of truth.
            // Null, empty or unparseable text returns DateTime.MinValue instead of throwing, so
            // callers must treat MinValue as no time.
            get {
                DateTime parseTime;
                return DateTime.TryParse(this.AddTimeString, out parseTime) ? parseTime : DateTime.MinValue;
            }
            // Stores whole seconds only; milliseconds and DateTimeKind are dropped, so a value
            // with 500 ms reads back with 0 ms. Writing and parsing both follow the current
            // culture.
            set {
                this.AddTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 打印时间
        /// </summary>
        public string DgTimeString { get; set; }

        /// <summary>
        /// 打印时间
        /// </summary>
        public DateTime DgTime {
            // Same rule as AddTime: text that does not parse reads as DateTime.MinValue.
            get {
                DateTime parseTime;
                return DateTime.TryParse(this.DgTimeString, out parseTime) ? parseTime : DateTime.MinValue;
            }
            // Same whole-second text form as AddTime, so the print time loses its milliseconds.
            set {
                this.DgTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 订单状态变更时间
        /// </summary>
        public string TradeTimeString { get; set; }

        /// <summary>
        /// 订单状态变更时间
        /// </summary>
        public DateTime TradeTime {
            // Same rule as AddTime: text that does not parse reads as DateTime.MinValue.
            get {
                DateTime parseTime;
                return DateTime.TryParse(this.TradeTimeString, out parseTime) ? parseTime : DateTime.MinValue;
            }
            // Same whole-second text form as AddTime, so the status-change time loses its
            // milliseconds.
            set {
                this.TradeTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// 快递公司名称
        /// </summary>
        public string PostCompany { get; set; }

        /// <summary>
        /// 快递单号
        /// </summary>
        public string PostId { get; set; }

        /// <summary>
        /// 收货人详细地址
        /// </summary>
        public string ConsigneeAddr { get; set; }

        /// <summary>
        /// 原始交易号
        /// </summary>
        public string Tid { get; set; }

        /// <summary>
        /// 退款状态
        /// </summary>
        public int Rfstatus { get; set; }

        /// <summary>
        /// 卖家备忘
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 属性
        /// </summary>
        public string Propnames { get; set; }

        /// <summary>
        /// 属性和杏仁组合背景颜色
        /// </summary>
        public string BackgroundColor { get; set; }

        /// <summary>
        /// 打印视图
        /// </summary>
        public string Visibilityorder { get; set; }

        /// <summary>
        /// 发货打印视图
        /// </summary>
        public string Visibilitysend { get; set; }
        
        /// <summary>
        /// Fills only the receiver fields and the buyer memo. Every other property keeps its
        /// default, so the three times read as DateTime.MinValue until their strings are set.
        /// receiverState goes to Province and receiverAddress to ShortAddress, which Address
        /// appends after District.
        /// </summary>
        public TOPSimpleTradeItem(string receiverName, string receiverState, string receiverCity, string receiverDistrict, string receiverZip, string receiverAddress, string buyerMemo, string receiverMobile) {
            this.Consignee = receiverName;
            this.Province = receiverState;
            this.City = receiverCity;
            this.District = receiverDistrict;
            this.Zip = receiverZip;
            this.ShortAddress = receiverAddress;
            this.BuyerMemo = buyerMemo;
            this.Telphone = receiverMobile;
        }

        /// <summary>
        /// Leaves every property at its default, including null time strings, which read as
        /// DateTime.MinValue.
        /// </summary>
        public TOPSimpleTradeItem() { }

        /// <summary>
        /// 货品编码
        /// </summary>
        public string Outer_id { get; set; }

        /// <summary>
        /// 属性
        /// </summary>
        public string PropNames { get; set; }

    }
}
