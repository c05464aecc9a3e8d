namespace cn.fennonex.desktop.fenxiao.service.model.activecode {
    /// <summary>
    /// 激活码状态
    /// </summary>
    public enum ActiveCodeStatus {
        /// <summary>
        /// 未知状态
        /// </summary>
        [ActiveCodeStatus(-1, "未知状态")]
        UNKNOWN = -1,
        /// <summary>
        /// 激活码未被使用
        /// </summary>
        [ActiveCodeStatus(0, "激活码未被使用")]
        FRESH = 0,
        /// <summary>
        /// 激活码已经使用
        /// </summary>
        [ActiveCodeStatus(1, "激活码已经使用")]
        USED = 1
    }
}
