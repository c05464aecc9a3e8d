namespace cn.fennonex.desktop.fenxiao.service.protocol
{
    /// <summary>
    /// 协议共用常量
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 日期时间格式
        /// </summary>
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
    }
}
