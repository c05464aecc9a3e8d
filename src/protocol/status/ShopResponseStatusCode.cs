namespace cn.fennonex.desktop.fenxiao.service.protocol.status {
    /// <summary>
    /// 店铺处理错误返回码
    /// </summary>
    public enum ShopResponseStatusCode {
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
        [MireVoResponseStatusCode(true, 2, "无此用户编号")]
        USERNAME_NOT_EXIST,
        /// <summary>
        /// 令牌不正确或已过期
        /// </summary>
        [MireVoResponseStatusCode(true, 3, "令牌不正确或已过期", TokenReset = true)]
        TOKEN_NOT_EXIST,
        /// <summary>
        /// 提交数据异常
        /// </summary>
        [MireVoResponseStatusCode(true, 4, "提交数据异常")]
        DATA_EXCEPTION,
        /// <summary>
        /// 商品状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 5, "商品上架状态不正常")]
        SHOP_EXCEPTON,
        /// <summary>
        /// 无此商品编号
        /// </summary>
        [MireVoResponseStatusCode(true, 6, "无此商品编号")]
        SHOP_NUM_NOt_EXIST,
        /// <summary>
        /// 商品授权状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 7, "商品授权状态不正常")]
        SHOP_KEY_ERROR,
        /// <summary>
        /// 非本人商品操作异常
        /// </summary>
        [MireVoResponseStatusCode(true, 8, "非本人商品无操作权限")]
        SHOP_NO_LIMITS,
        /// <summary>
        /// 品牌不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 9, "品牌不存在")]
        BRAND_NOT_EXIST,
        /// <summary>
        /// 品牌申请超限
        /// </summary>
        [MireVoResponseStatusCode(true, 10, "个人品牌超限，仅限三个")]
        BRAND_REQUEST_LIMITS,

        /// <summary>
        /// 品牌已经是推荐品牌
        /// </summary>
        [MireVoResponseStatusCode(true, 11, "品牌在推荐状态，无法修改")]
        BRAND_RECOMMEND,
        /// <summary>
        /// 非法操作
        /// </summary>
        [MireVoResponseStatusCode(true, 12, "非法操作")]
        OPERATION_ILLEGALITY,
        /// <summary>
        /// 品牌已经存在
        /// </summary>
        [MireVoResponseStatusCode(true, 13, "品牌已经存在")]
        BRAND_ALREADY_EXIST,
        /// <summary>
        /// 品牌审核中
        /// </summary>
        [MireVoResponseStatusCode(true, 14, "品牌处于审核状态")]
        BRAND_UNDER_VERIFY,
        /// <summary>
        /// 品牌已经是推荐品牌
        /// </summary>
        [MireVoResponseStatusCode(true, 15, "品牌已经处于推荐状态")]
        BRAND_ALREADY_RECOMMEND,
        /// <summary>
        /// 支付密码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 16, "支付密码错误")]
        PAY_PWD_ERROR,
        /// <summary>
        /// 余额不足
        /// </summary>
        [MireVoResponseStatusCode(true, 17, "余额不足")]
        NOT_ENOUGH_MONEY,
        /// <summary>
        /// 已经设置推荐
        /// </summary>
        [MireVoResponseStatusCode(true, 18, "已经申请推荐")]
        HOT_ALREADY_SET,
        /// <summary>
        /// 有有效订单
        /// </summary>
        [MireVoResponseStatusCode(true, 19, "还有交易，无法删除")]
        HAVE_ORDER,
        /// <summary>
        /// 库存为零
        /// </summary>
        [MireVoResponseStatusCode(true, 20, "库存为零")]
        NUMBER_ZERO,
        /// <summary>
        /// 商品市场指导价不能小于代理进价
        /// </summary>
        [MireVoResponseStatusCode(true, 21, "商品市场指导价不能小于代理进价")]
        NOSMALLER,
        /// <summary>
        /// 签名校验失败
        /// </summary>
        [MireVoResponseStatusCode(true, 22, "签名验证错误")]
        ERRORSIGN,
        /// <summary>
        /// 系统正在升级维护
        /// </summary>
        [MireVoResponseStatusCode(true, 23, "系统升级维护")]
        UPVERSION,
        /// <summary>
        /// 查询无数据
        /// </summary>
        [MireVoResponseStatusCode(true, 24, "查询无数据")]
        NODATA,
        /// <summary>
        /// 邮费模版已经存在
        /// </summary>
        [MireVoResponseStatusCode(true, 25, "邮费模版已经存在")]
        TEMPEXIST,
        /// <summary>
        /// 不存在此运费模版
        /// </summary>
        [MireVoResponseStatusCode(true, 26, "不存在此运费模版")]
        NOTEXISTSTEMP,
        /// <summary>
        /// 宝贝已经存在
        /// </summary>
        [MireVoResponseStatusCode(true, 27, "商品已经存在")]
        EXISTS,
        /// <summary>
        /// 推荐产品不能删除
        /// </summary>
        [MireVoResponseStatusCode(true, 28, "商品是推荐商品，不能删除")]
        NOTTRANS,
        /// <summary>
        /// 其他错误
        /// </summary>
        [MireVoResponseStatusCode(true, 29, "其他错误")]
        OTHERERRORS

    }
}
