namespace cn.fennonex.desktop.fenxiao.service.business.module {
    /// <summary>
    /// 模块执行结果枚举，主要用于描述业务模块的执行情况下所获取的执行结果枚举类型
    /// </summary>
    public enum BusinessModuleExecuteResult {
        /// <summary>
        /// 未知
        /// </summary>
        UNKNOWN = -1,
        /// <summary>
        /// 成功
        /// </summary>
        SUCCESS = 0,
        /// <summary>
        /// 网络异常
        /// </summary>
        NIC_FAIL = 1,
        /// <summary>
        /// 超时
        /// </summary>
        TIMEOUT = 2,
        /// <summary>
        /// 不正常状态
        /// </summary>
        ERROR_STATUS = 3,
        /// <summary>
        /// 异常失败
        /// </summary>
        EXCEPTION_FAIL = 4
    }
}
