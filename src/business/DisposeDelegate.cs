using cn.fennonex.desktop.fenxiao.service.business.module;

namespace cn.fennonex.desktop.fenxiao.service.business {
    /// <summary>
    /// 业务扩展异常事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void BusinessExceptionDelegate(object sender, BusinessExceptionEventArgs args);
    /// <summary>
    /// 业务日志事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void BusinessLoggingDelegate(object sender, BusinessLoggingEventArgs args);
}
