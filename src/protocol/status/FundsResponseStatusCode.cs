namespace cn.fennonex.desktop.fenxiao.service.protocol.status {
    /// <summary>
    /// 隶属于FundsResponseStatusCode
    /// </summary>
    public enum FundsResponseStatusCode {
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
        /// 储值金额超出限制
        /// </summary>
        [MireVoResponseStatusCode(true, 4, "储值金额超出限制")]
        FUNDS_OVERFLOW,
        /// <summary>
        /// 直储系统维护
        /// </summary>
        [MireVoResponseStatusCode(true, 5, "直储系统维护")]
        FUNDS_SYSTEM_MAINTENANCE,
        /// <summary>
        /// 单笔提现金额超出最大限制
        /// </summary>
        [MireVoResponseStatusCode(true, 6, "单笔提现金额超出最大限制")]
        CASH_OVERFLOW,
        /// <summary>
        /// 支付宝提现入款系统维护
        /// </summary>
        [MireVoResponseStatusCode(true, 7, "支付宝提现系统维护")]
        CASH_SYSTEM_MAINTENANCE,
        /// <summary>
        /// 无资金记录
        /// </summary>
        [MireVoResponseStatusCode(true, 8, "无资金记录")]
        CASH_NOT_EXIST,
        /// <summary>
        /// 提交数据异常
        /// </summary>
        [MireVoResponseStatusCode(true, 9, "提交数据异常")]
        SATA_EXCEPTION,

        /// <summary>
        /// 钱包余额不足
        /// </summary>
        [MireVoResponseStatusCode(true, 10, "钱包余额不足")]
        NO_MONEY,
        /// <summary>
        /// 签名校验失败
        /// </summary>
        [MireVoResponseStatusCode(true, 11, "签名校验失败")]
        ERRORSIGN,
        /// <summary>
        /// 收款方不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 12, "收款方不存在")]
        BENEFICIARYNOTEXIST,
        /// <summary>
        /// 收款方账号状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 13, "收款方账号状态异常")]
        BENEFICIARYABNORMAL,
        /// <summary>
        /// 可提现金额不足 
        /// </summary>
        [MireVoResponseStatusCode(true, 14, "可提现金额不足")]
        INSUFFICIENTALYBLANCE,
        /// <summary>
        /// 提现金额超出今日可提最大金额限制
        /// </summary>
        [MireVoResponseStatusCode(true, 15, "提现金额超出今日可提最大金额限制")]
        CARRYBEYONDLIMITTODAY,
        /// <summary>
        /// 支付密码错误
        /// </summary>
        [MireVoResponseStatusCode(true, 20, "支付密码错误！")]
        PAYPWD_NOT_EXIST = 20
    }
}
