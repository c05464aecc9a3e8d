namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 商品及订单模块执行结果的键
    /// </summary>
    public static class ModuleResponseKey
    {
        /// <summary>
        /// Each key's text equals its constant name, so either spelling matches.
        /// </summary>
        public const string ITEM_SEARCH_RESPONSE = "ITEM_SEARCH_RESPONSE";
        public const string EXCEPTION = "EXCEPTION";
        public const string RESULT = "RESULT";
        public const string ERROR_DESC = "ERROR_DESC";
        public const string ERROR_CODE = "ERROR_CODE";
    }
}
