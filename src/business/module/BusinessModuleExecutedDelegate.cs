namespace cn.fennonex.desktop.fenxiao.service.business.module {
    /// <summary>
    /// 模块执行后的事件委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void BusinessModuleExecutedDelegate(object sender, BusinessModuleExecutedEventArgs args);
}
