namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// 业务模块参数及执行结果的键
    /// </summary>
    public static class BusinessModuleParameterKeys
    {
        /// <summary>
        /// Each key's text equals its constant name, so callers may match on either.
        /// </summary>
        public const string NIC_USERAPI_REQUEST_PARAMETER = "NIC_USERAPI_REQUEST_PARAMETER";
        public const string NIC_USERAPI_RESPONSE = "NIC_USERAPI_RESPONSE";
        public const string NIC_USERAPI_EXCEPTION_MESSAGE = "NIC_USERAPI_EXCEPTION_MESSAGE";
        public const string NIC_USERAPI_RESULT = "NIC_USERAPI_RESULT";
        public const string COMMAND_EXECUTE_WAIT_MESSAGE = "COMMAND_EXECUTE_WAIT_MESSAGE";
    }
}
