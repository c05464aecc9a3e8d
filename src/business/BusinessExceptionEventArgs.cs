using System;
namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// 业务过程中出现异常时的事件参数
    /// </summary>
    public class BusinessExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// 异常信息
        /// </summary>
        public System.Exception TraceException { get; private set; }

        /// <summary>
        /// 描述信息
        /// </summary>
        public string TraceDescription { get; private set; }

        /// <summary>
        /// 当前执行器引用
        /// </summary>
        public object CurrentExecutor { get; private set; }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="ex">异常</param>
        /// <param name="desc">描述</param>
        /// <param name="currentExector">当前执行器</param>
        public BusinessExceptionEventArgs(System.Exception ex, string desc, object currentExector)
        {
            // All three values are fixed at construction, since the setters are private. Arguments
            // are stored as given, null included, without checks.
            TraceException = ex;
            TraceDescription = desc;
            CurrentExecutor = currentExector;
        }
    }
}
