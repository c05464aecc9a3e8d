namespace cn.fennonex.desktop.fenxiao.service.business.module.user
{
    /// <summary>
    /// 用户模块执行失败时结果的键
    /// </summary>
    public static class AppExecuteResult
    {
        /// <summary>
        /// Failing user modules put NIC_FAIL under OUTPUT_RESULT and the exception text under
        /// OUTPUT_MESSAGE.
        /// </summary>
        public const string OUTPUT_RESULT = "OUTPUT_RESULT";
        public const string OUTPUT_MESSAGE = "OUTPUT_MESSAGE";
    }
}
