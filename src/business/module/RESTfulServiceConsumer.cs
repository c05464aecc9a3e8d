namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 服务请求参数的键
    /// </summary>
    public static class RESTfulServiceConsumer
    {
        /// <summary>
        /// The key's text equals the constant's name.
        /// </summary>
        public const string KeyForRequest = "KeyForRequest";
    }
}
