namespace cn.fennonex.desktop.fenxiao.service.protocol.status {
    /// <summary>
    /// 返回状态
    /// </summary>
    public enum UserResponseStatusCode {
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
        /// 用户名已存在
        /// </summary>
        [MireVoResponseStatusCode(true, 2, "用户名已经存在")]
        USERNAME_ALREADY_EXIST, 
        /// <summary>
        /// 身份证已存在
        /// </summary>
        [MireVoResponseStatusCode(true, 3, "身份证号重复")]
        ID_CARD_ALREADY_EXIST,
        /// <summary>
        /// 手机号码已存在
        /// </summary>
        [MireVoResponseStatusCode(true, 4, "手机号码重复")]
        MOBILE_ALREADY_EXIST, 
        /// <summary>
        /// 邮箱已存在
        /// </summary>
        [MireVoResponseStatusCode(true, 5, "邮箱帐号重复")]
        EMAIL_ALREADY_EXIST, 
        /// <summary>
        /// 用户不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 6, "用户不存在")]
        USERNAME_NOT_EXIST, 
        /// <summary>
        /// 用户密码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 7, "用户登录密码错误")]
        PASSWORD_INCORRECT, 
        /// <summary>
        /// 用户支付密码与登录密码相同
        /// </summary>
        [MireVoResponseStatusCode(true, 8, "支付密码与登录密码不可一致")]
        PAY_PASSWORD_CANNOT_EQU_LOGON_PASS, 
        /// <summary>
        /// 用户账户状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 9, "用户状态异常")]
        USER_STATUS_INCORRECT,

        /// <summary>
        /// 捷易通账户不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 10, "捷易通用户名不存在")]
        JIEYITONG_ACCOUNT_NOT_EXIST, 
        /// <summary>
        /// 捷易通账户安全码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 11, "捷易通用户支付密码不正确")]
        JIEYITONG_PASSWORD_INCORRECT, 
        /// <summary>
        /// 捷易通账户状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 12, "捷易通用户状态异常")]
        JIEYITONG_ACCOUNT_STATUS_INCORRECT, 
        /// <summary>
        /// 手机号码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 13, "手机号码不正确")]
        MOBILE_INCORRECT, 
        /// <summary>
        /// 邮箱不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 14, "邮箱不正确")]
        EMAIL_INCORRECT, 
        /// <summary>
        /// 验证码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 15, "验证码不正确")]
        CONFIRM_CODE_INCORRECT, 
        /// <summary>
        /// 用户令牌不正确或者已过期
        /// </summary>
        [MireVoResponseStatusCode(true, 16, "用户令牌不正确或者已过期",TokenReset = true)]
        USER_TOKEN_INCORRECT, 
        /// <summary>
        /// 激活码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 17, "激活码不正确")]
        ACTIVE_CODE_INCORRECT, 
        /// <summary>
        /// 激活码已使用
        /// </summary>
        [MireVoResponseStatusCode(true, 18, "激活码已使用")]
        ACTIVE_CODE_BEEN_USED, 
        /// <summary>
        /// 用户升级类型和激活码不符
        /// </summary>
        [MireVoResponseStatusCode(true, 19, "用户升级类型和所使用激活码不符")]
        ACTIVE_CODE_TYPE_NOT_EQU, 
        /// <summary>
        /// 用户绑定帐户修改次数满溢
        /// </summary>
        [MireVoResponseStatusCode(true, 20, "用户绑定淘宝/拍拍帐户修改次数满溢")]
        ACCOUNT_CHANGE_OVERLOAD, 
        /// <summary>
        /// 用户原密码输入不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 21, "原密码错误")]
        ORIGINAL_PASSWORD_INCORRECT, 
        /// <summary>
        /// 分销软件为旧版本
        /// </summary>
        [MireVoResponseStatusCode(true, 22, "软件非最新版本")]
        SOFTWARE_VERSION_TIMEOUT, 
        /// <summary>
        /// 用户支付密码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 23, "用户支付密码不正确")]
        PAY_PASSWORD_INCORRECT, 
        /// <summary>
        /// 提交数据异常
        /// </summary>
        [MireVoResponseStatusCode(true, 24, "提交数据异常")]
        POST_DATA_INCORRECT, 
        /// <summary>
        /// 用户余额不足以升级
        /// </summary>
        [MireVoResponseStatusCode(true, 25, "用户余额不足以升级")]
        BALANCE_NOT_ENOUGH_TO_UPGRADE, 
        /// <summary>
        /// 其他错误
        /// </summary>
        [MireVoResponseStatusCode(true, 26, "其它类型错误")]
        OTHER_ERROR,

        /// <summary>
        /// 身份证号码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 27, "身份证号码不正确")]
        ID_CARD_INCORRECT,

        /// <summary>
        /// 公司名或店铺名不规范
        /// </summary>
        [MireVoResponseStatusCode(true, 28, "公司名或店铺名不规范")]
        COMPANY_NOT_STANDARDIZATION,
        /// <summary>
        /// 系统升级
        /// </summary>
        [MireVoResponseStatusCode(true, 29, "系统升级维护")]
        SYSTEM_MAINTAIN,
        /// <summary>
        /// 校验失败
        /// </summary>
        [MireVoResponseStatusCode(true, 30, "签名验证错误")]
        SIGN_INCORRECT,
        /// <summary>
        /// 捷易通已绑定
        /// </summary>
        [MireVoResponseStatusCode(true, 31, "捷易通已绑定")]
        JYT_BINDED,
        
        /// <summary>
        /// 校验失败
        /// </summary>
        [MireVoResponseStatusCode(true, 32, "IP校验失败")]
            IP_INCORRECT,
        /// <summary>
        /// 兑换券
        /// </summary>
        [MireVoResponseStatusCode(true, 33, "查询无优惠券")]
            NO_COUPON,
        /// <summary>
        /// 捷贝资料不完整
        /// </summary>
        [MireVoResponseStatusCode(true, 34, "捷贝资料不完整")]
            LOST_INFO,
        /// <summary>
        /// 兑换券兑换记录
        /// </summary>
        [MireVoResponseStatusCode(true, 35, "没有兑换券记录")]
            NO_CPLISTRECORD,
        /// <summary>
        /// 捷贝大礼包
        /// </summary>
        [MireVoResponseStatusCode(true, 37, "捷贝大礼包")]
            PRESENT = 37,
        /// <summary>
        /// 余额不够
        /// </summary>
            [MireVoResponseStatusCode(true, 38, "当前余额不足")]
            NOMONEY,
    }
}
