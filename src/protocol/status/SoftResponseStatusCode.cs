namespace cn.fennonex.desktop.fenxiao.service.protocol.status {
    /// <summary>
    /// 软件管理错误类型
    /// </summary>
    public enum SoftResponseStatusCode {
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
        /// 试用账户不能分销
        /// </summary>
        [MireVoResponseStatusCode(true, 4, "体验版不可分销软件")]
        NO_DISTRIBUTION,
        /// <summary>
        /// 未签署分销协议
        /// </summary>
        [MireVoResponseStatusCode(true, 5, "未签署分销协议")]
        DISTRIBUTION_AGREEMENT_NOT_EXIST,

        /// <summary>
        /// 分销版不能采购供货版激活码
        /// </summary>
        [MireVoResponseStatusCode(true, 6, "分销版不可采购供货版激活码")]
        DISTRIBUTION_NO_KEY,

        /// <summary>
        /// 余额不足以采购激活码
        /// </summary>
        [MireVoResponseStatusCode(true, 7, "用户余额不足以采购激活码")]
        NO_MONEY_NO_KEY,
        /// <summary>
        /// 用户安全密码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 8, "用户安全密码不正确")]
        PASSWORD_NOT_RIGHT,
        /// <summary>
        /// 激活码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 9, "激活码不存在或错误")]
        KEY_NOT_EXIST,
        /// <summary>
        /// 无激活码可用
        /// </summary>
        [MireVoResponseStatusCode(true, 10, "没有可使用的激活码")]
        NO_KEY,
        /// <summary>
        /// 其他错误
        /// </summary>
        [MireVoResponseStatusCode(true, 11, "其它错误")]
        OTHER_WRONG
    }
}
