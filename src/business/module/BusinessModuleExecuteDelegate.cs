namespace cn.fennonex.desktop.fenxiao.service.business.module {
    /// <summary>
    /// 模块执行前的事件委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void BusinessModuleExecuteDelegate(object sender, BusinessModuleExecuteEventArgs args);
}
