namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 商品模块参数的键
    /// </summary>
    public static class ModuleParam
    {
        /// <summary>
        /// The key's text equals the constant's name.
        /// </summary>
        public const string ITEM_SEARCH_REQUEST = "ITEM_SEARCH_REQUEST";
    }
}
