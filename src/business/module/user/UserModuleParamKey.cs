namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 用户模块参数的键
    /// </summary>
    public static class UserModuleParamKey
    {
        /// <summary>
        /// The value repeats the constant name, so keys match by exact string.
        /// </summary>
        public const string GET_COUPON_USE_LIST_REQUEST = "GET_COUPON_USE_LIST_REQUEST";
    }
}
