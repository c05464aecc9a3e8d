namespace cn.fennonex.desktop.fenxiao.service.protocol.status {
    /// <summary>
    /// 交易处理错误返回码
    /// </summary>
    public enum TradeResponseStatusCode {
        /// <summary>
        /// 网络异常
        /// </summary>
        [MireVoResponseStatusCode(true, 0, "网络异常")]
        NETWORK_ERROR, 
        /// <summary>
        /// 请求成功
        /// </summary>
        [MireVoResponseStatusCode(false, 1, "请求成功")]
        REQUEST_SUCCESS, 
        /// <summary>
        /// 用户编号不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 2, "用户名（用户编号）不存在")]
        USERNAME_NOT_EXIST, 
        /// <summary>
        /// 令牌不正确或已过期
        /// </summary>
        [MireVoResponseStatusCode(true, 3, "令牌不正确或已过期", TokenReset = true)]
        TOKEN_NOT_EXIST, 
        /// <summary>
        /// 安全密码验证未通过
        /// </summary>
        [MireVoResponseStatusCode(true, 4, "支付密码错误")]
        PAYPWD_ERROR, 
        /// <summary>
        /// 无交易订单
        /// </summary>
        [MireVoResponseStatusCode(true, 5, "订单编号或淘宝订单不存在")]
        ORDER_NUM_NOT_EXIST, 
        /// <summary>
        /// 订单查询无数据
        /// </summary>
        [MireVoResponseStatusCode(false, 6, "查询无数据")]
        DATA_NOT_EXIST, 
        /// <summary>
        /// 订单状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 7, "订单状态异常")]
        ORDER_EXCEPTION, 
        /// <summary>
        /// 供应方或被供应方账户状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 8, "用户资金异常(供货方)")]
        FUND__EXCEPTION, 
        /// <summary>
        /// 供应方不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 9, "供货商不存在")]
        SUPPLER_NOT_EXSIST, 
        /// <summary>
        /// 钱包余额不足
        /// </summary>
        [MireVoResponseStatusCode(true, 10, "钱包余额不足")]
        NO_MONEY,
        /// <summary>
        /// 不能购买自己的商品
        /// </summary>
        [MireVoResponseStatusCode(true, 11, "不能购买自己的商品")]
        SELF_ITEM,
        /// <summary>
        /// 未知错误
        /// </summary>
        [MireVoResponseStatusCode(true, 12, "未知错误")]
        UNKNOWN,
        /// <summary>
        /// 库存不足
        /// </summary>
        [MireVoResponseStatusCode(true, 13, "库存不足")]
        EMPTY_STORE,
        /// <summary>
        /// 商品状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 14, "商品状态异常")]
        ITEM_STATUS_ERROR,
        /// <summary>
        /// 非法操作
        /// </summary>
        [MireVoResponseStatusCode(true, 15, "非法操作")]
        OPERATION_ILLEGALITY,
        /// <summary>
        /// 签名验证错误
        /// </summary>
        [MireVoResponseStatusCode(true, 16, "签名验证错误")]
        ERROR_SIGN,
        /// <summary>
        /// 系统升级维护
        /// </summary>
        [MireVoResponseStatusCode(true, 17, "系统升级维护")]
        SYSTEM_UPGRADE,
        /// <summary>
        /// 商品信息不完善
        /// </summary>
        [MireVoResponseStatusCode(true, 18, "商品信息不完善,无法购买，请联系卖家咨询！")]
        NOT_PERFECT_WARES,
        /// <summary>
        /// 不存在捷贝券
        /// </summary>
        [MireVoResponseStatusCode(true, 19, "不存在此捷贝券")]
        NOT_COUPON,
        /// <summary>
        /// 捷贝券已过期
        /// </summary>
        [MireVoResponseStatusCode(true, 20, "捷贝券已过期")]
        COUPON_INVALID,
        /// <summary>
        /// 捷贝券已使用
        /// </summary>
        [MireVoResponseStatusCode(true, 21, "捷贝券已使用")]
        COUPON_USED,

    }
}
