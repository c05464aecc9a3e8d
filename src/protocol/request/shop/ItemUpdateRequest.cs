using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// 新申淘宝sdk的ItemUpdateRequest请求
    /// </summary>
    [MireVoRequestAttribute("cn.jpay.api.itemupdate", "更新单个商品信息", "")]
    public class ItemUpdateRequest : MireVoRequest<ItemupdateResponse, ShopResponseStatusCode>
    {
        /// <summary>
        /// 用户uid
        /// </summary>
        [MireVoRequestParameter("userid", typeof(string), 1, 7, "", "{0}")]
        public string UserId { get; set; }

        /// <summary>
        /// token
        /// </summary>
        [MireVoRequestParameter("token", typeof(string), 16, 32, "", "{0}")]
        public string Token { get; set; }

        /// <summary>
        /// 商品id
        /// </summary>
        [MireVoRequestParameter("waresid", typeof(string), 1, 32, "", "{0}")]
        public string WId { get; set; }
        /// <summary>
        /// 商家编号
        /// </summary>
        [MireVoRequestParameter("outer_id", typeof(string), 0, 10, "", "{0}", AllowNull = true)]
        public string OuterId { get; set; }
        /// <summary>
        /// 商品标题
        /// </summary>
        [MireVoRequestParameter("title", typeof(string), 5, 60, "", "{0}", NeedUrlEncode = true, AllowNull = true)]
        public string Title { get; set; }
        /// <summary>
        /// 商品价格
        /// </summary>
        [MireVoRequestParameter("inprice", typeof(double?), 1, 32, "", "{0}", AllowNull = true)]
        public double? InPrice { get; set; }
        /// <summary>
        /// 商品价格
        /// </summary>
        [MireVoRequestParameter("outprice", typeof(double?), 1, 32, "", "{0}", AllowNull = true)]
        public double? OutPrice { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        [MireVoRequestParameter("num", typeof(int?), 1, 10000, "", "{0}", AllowNull = true)]
        public int? Num { get; set; }         // 商品数量
        /// <summary>
        /// 商品描述 
        /// </summary>
        [MireVoRequestParameter("desc", typeof(string), 0, 65535, "", "{0}", AllowNull = true, NeedUrlEncode = true)]
        public string Desc { get; set; }
        /// <summary>
        /// 商品淘宝类目 
        /// </summary>
        [MireVoRequestParameter("tb_cid", typeof(string), 1, 10, "", "{0}", AllowNull = true)]
        public string Tb_cid { get; set; }

        /// <summary>
        /// 商品级别是否超级qq商品(0 非超级qq商品 1 是超级qq商品)
        /// </summary>
        [MireVoRequestParameter("level", typeof(int?), 1, 1, "", "{0}", AllowNull = true)]
        public int? Level { get; set; }
        /// <summary>
        /// 淘宝1级类目(业务自定义)对应后台叶子类目
        /// </summary>
        [MireVoRequestParameter("levelone", typeof(int?), 1, 10, "", "{0}", AllowNull = true)]
        public int? Levelone { get; set; }
        /// <summary>
        /// 淘宝2级类目(业务自定义)
        /// </summary>
        [MireVoRequestParameter("leveltwo", typeof(int?), 1, 10, "", "{0}", AllowNull = true)]
        public int? Leveltwo { get; set; }
        /// <summary>
        /// 淘宝3级类目(业务自定义)
        /// </summary>
        [MireVoRequestParameter("levelthree", typeof(int?), 1, 10, "", "{0}", AllowNull = true)]
        public int? Levelthree { get; set; }
        /// <summary>
        /// 商品图片
        /// </summary>
        [MireVoRequestParameter("image", typeof(string), 5, 300, "", "{0}", AllowNull = true)]
        public string Image { get; set; }

        /// <summary>
        /// 商品产地省份
        /// </summary>
        [MireVoRequestParameter("province", typeof(string), 2, 3, "", "{0}", AllowNull = true, NeedUrlEncode = true)]
        public string Province { get; set; }

        /// <summary>
        /// 商品产地城市
        /// </summary>
        [MireVoRequestParameter("city", typeof(string), 2, 10, "", "{0}", AllowNull = true, NeedUrlEncode = true)]
        public string City { get; set; }

        /// <summary>
        /// 商品产地邮费
        /// </summary>
        [MireVoRequestParameter("post_fee", typeof(string), 0, 32, "", "{0}", AllowNull = true)]
        public string PostFee { get; set; }

        /// <summary>
        /// 商品产地邮费类型
        /// </summary>
        [MireVoRequestParameter("post_type", typeof(int?), 1, 2, "", "{0}", AllowNull = true)]
        public int? PostType { get; set; }

        /// <summary>
        /// 商品卖家联系方式
        /// </summary>
        [MireVoRequestParameter("scontact", typeof(string), 2, 40, "", "{0}", AllowNull = true, NeedUrlEncode = true)]
        public string SContact { get; set; }

        /// <summary>
        /// sku商品id
        /// </summary>
        [MireVoRequestParameter("skuid", typeof(string), 0, 10000, "", "{0}", AllowNull = true)]
        public string SkuId { get; set; }

        /// <summary>
        /// 对应的淘宝SKU编号
        /// </summary>
        [MireVoRequestParameter("featureid", typeof(string), 0, 10000, "", "{0}", AllowNull = true)]
        public string Featureid { get; set; }

        /// <summary>
        /// skuId对应的值
        /// </summary>
        [MireVoRequestParameter("skupropnames", typeof(string), 0, 10000, "", "{0}", AllowNull = true, NeedUrlEncode = true)]
        public string Skupropnames { get; set; }

        /// <summary>
        /// skuId对应数量
        /// </summary>
        [MireVoRequestParameter("skunum", typeof(string), 0, 10000, "", "{0}", AllowNull = true)]
        public string Skunum { get; set; }

        /// <summary>
        /// skuId对应的价格
        /// </summary>
        [MireVoRequestParameter("skuinprice", typeof(string), 0, 10000, "", "{0}", AllowNull = true)]
        public string Skuinprice { get; set; }

    }
}
