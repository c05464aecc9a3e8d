namespace cn.fennonex.desktop.fenxiao.service.model.fund {
    /// <summary>
    /// 资金流水类型
    /// 1支付宝直储 2财付通直储 3国付宝直储 5申请提现 4盛付通直储 6提现成功  
        /// 包含厂商:   7 采购激活码 8 分销用户升级 9 商品下单 10 收到货款 
        /// 11 全额退款 12 品牌推荐 13 供货商推荐 14 商品推荐 15 系统调帐 
        /// 16 资金转出 17 资金转入 18 捷易通转款 19 预收货款 20 提现失败 
        /// 21 部分退款 22 捷贝券转余额
    /// </summary>
    public enum FundListType {
        /// <summary>
        /// 支付宝直储
        /// </summary>
        [FundListType(1, "支付宝直储")]
        ZFB_PAYIN = 1,
        /// <summary>
        /// 财付通直储
        /// </summary>
        [FundListType(2, "财付通直储")]
        CFT_PAYIN = 2,
        /// <summary>
        /// 国付宝直储
        /// </summary>
        [FundListType(3, "国付宝直储")]
        GFB_PAYIN = 3,
        /// <summary>
        /// 盛付通直储
        /// </summary>
        [FundListType(4, "盛付通直储")]
        HH_PAYIN = 4,
        /// <summary>
        /// 提现申请
        /// </summary>
        [FundListType(5, "提现申请")]
        N_PAYOUT = 5,
        /// <summary>
        /// 提现成功
        /// </summary>
        [FundListType(6, "提现成功")]
        SS_PAYOUT = 6,
        /// <summary>
        /// 采购激活码
        /// </summary>
        [FundListType(7, "采购激活码")]
        ACTIVE_CODE = 7,
        /// <summary>
        /// 分销商升级
        /// </summary>
        [FundListType(8, "分销用户升级")]
        SALE_UPGRADE = 8,
        /// <summary>
        /// 本方或对方下单
        /// </summary>
        [FundListType(9, "商品下单")]
        ORDER = 9,
        /// <summary>
        /// 收到货款
        /// </summary>
        [FundListType(10, "收到货款")]
        GET_PAY = 10,
        /// <summary>
        /// 全额退款
        /// </summary>
        [FundListType(11, "全额退款")]
        GET_REFUND = 11,
        /// <summary>
        /// 品牌推荐
        /// </summary>
        [FundListType(12, "品牌推荐")]
        BRAND = 12,
        /// <summary>
        /// 供货商推荐
        /// </summary>
        [FundListType(13, "供货商推荐")]
        SUPPLY_HOT = 13,
        /// <summary>
        /// 商品推荐
        /// </summary>
        [FundListType(14, "商品推荐")]
        ITEM_HOT = 14,
        /// <summary>
        /// 系统调账
        /// </summary>
        [FundListType(15, "系统调帐")]
        SYSTEM = 15,
        /// <summary>
        /// 转出
        /// </summary>
        [FundListType(16, "资金转出")]
        FUND_OUT = 16,
        /// <summary>
        /// 转入
        /// </summary>
        [FundListType(17, "资金转入")]
        FUND_IN = 17,
        /// <summary>
        /// 捷易通转款
        /// </summary>
        [FundListType(18, "捷易通转款")]
        FUND_JYT = 18,
        /// <summary>
        /// 预收货款
        /// </summary>
        [FundListType(19, "预收货款")]
        FUND_BE_PAY = 19,
        /// <summary>
        /// 提现失败
        /// </summary>
        [FundListType(20, "提现失败")]
        FUND_PAYOUT_ERROR = 20,
        /// <summary>
        /// 部分退款
        /// </summary>
        [FundListType(21, "部分退款")]
        FUND_PART_REFUND = 21,
        /// <summary>
        /// 捷贝券转余额
        /// </summary>
        [FundListType(22, "捷贝券转余额")]
        FUND_MIREVO_REFUND = 22,
        /// <summary>
        /// 提现佣金
        /// </summary>
        [FundListType(23, "提现佣金")]
        WITHDRAWALSCOMMISSON = 23,
        /// <summary>
        /// 系统冻结调账
        /// </summary>
        [FundListType(25, "系统冻结调账")]
        WITHDRAWALSCOMFMONEY = 25,
        /// <summary>
        /// 购买绑定次数
        /// </summary>
        [FundListType(26, "购买绑定次数")]
        WITHDRAWALSCOMBUYCOUNT = 26,
        /// <summary>
        /// 升级分销商 
        /// </summary>
        [FundListType(27, "升级分销商")]
        UPFXLEVL = 27,
        /// <summary>
        /// 升级供应商
        /// </summary>
        [FundListType(28, "升级供货商")]
        UPGHLEVEL = 28,
    }
}
