namespace cn.fennonex.desktop.fenxiao.service.business {
    /// <summary>
    /// 业务事件接口
    /// </summary>
    public interface IBusinessEventHandler {
        /// <summary>
        /// 释放事件处理，主要是释放事件处理对象
        /// </summary>
        void DeatchHandlers();
    }
}
