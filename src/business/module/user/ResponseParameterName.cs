namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 用户模块响应结果的键
    /// </summary>
    public static class ResponseParameterName
    {
        /// <summary>
        /// The key's text equals the constant's name.
        /// </summary>
        public const string GET_VERSIONWITHQUESTION_RESPONSE = "GET_VERSIONWITHQUESTION_RESPONSE";
    }
}
