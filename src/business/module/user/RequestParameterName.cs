namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 用户模块请求参数的键
    /// </summary>
    public static class RequestParameterName
    {
        /// <summary>
        /// Each key's text equals its constant name.
        /// </summary>
        public const string JB_BIND_JYT_REQUEST = "JB_BIND_JYT_REQUEST";
        public const string GET_VERSIONSWITCH_QUESTION_REQUEST = "GET_VERSIONSWITCH_QUESTION_REQUEST";
    }
}
