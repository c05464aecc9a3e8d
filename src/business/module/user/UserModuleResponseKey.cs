namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 用户模块执行结果的键
    /// </summary>
    public static class UserModuleResponseKey
    {
        /// <summary>
        /// Each value repeats its constant name; keys are matched as exact strings.
        /// </summary>
        public const string GET_COUPON_USE_LIST_RESPONSE = "GET_COUPON_USE_LIST_RESPONSE";
        public const string EXCEPTION = "EXCEPTION";
        public const string RESULT = "RESULT";
    }
}
