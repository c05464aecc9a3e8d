namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 业务模块使用的提示信息
    /// </summary>
    public static class ModuleResource
    {
        /// <summary>
        /// 模块执行上下文无效时的提示
        /// </summary>
        public const string ERROR_CONTEXT_NOTFOUND = "必须有业务单元执行上下文BusinessModuleExecuteContext参数";

        /// <summary>
        /// 模块执行失败时的提示，{0}为业务块类型，{1}为模块名，{2}为异常信息
        /// </summary>
        public const string INFO_EXECUT_FAIL = "执行模块[{0}.{1}]时发生异常:{2}";
    }
}
