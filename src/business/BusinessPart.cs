/*
 * Routes exceptions and log entries from business classes to whoever subscribes to ExceptionEvent
 * and LoggingEvent. Each kind has two overloads: a convenience one that builds the event
 * arguments, and one that raises the event. The exception overload rewrites the description for
 * request-parameter errors. When the executor is a BusinessModuleExecuteContext, it reports the
 * context's CurrentExecutor instead of the context. Both raising methods catch anything a handler
 * throws and write it to debug output, so a faulty subscriber does not break the caller.
 */
namespace cn.fennonex.desktop.fenxiao.service.business
{
    using System;

    using cn.fennonex.desktop.fenxiao.service.business.module;
    using cn.fennonex.desktop.fenxiao.service.model;
    using cn.fennonex.desktop.fenxiao.service.protocol.request;
    using cn.fennonex.desktop.fenxiao.service.utils.config;

    /// <summary>
    /// business包中所有类的基类, 屏蔽异常和调试信息
    /// </summary>
    public abstract class BusinessPart
    {
        /// <summary>
        /// 异常发生报告事件
        /// </summary>
        public event EventHandler<BusinessExceptionEventArgs> ExceptionEvent;

        /// <summary>
        /// 异常委托
        /// </summary>
        /// <param name="ex">异常对象</param>
        /// <param name="desc">异常描述</param>
        /// <param name="executor">异常发生执行者</param>
        protected virtual void OnException(Exception ex, string desc, object executor)
        {
            // For a request-parameter error the desc argument is ignored; the text is built from
            // the request's ServiceName, the parameter's ApplyParam and the exception's
            // Description.
            if (ex is MireVoRequestParameterInvalidException)
            {
                MireVoRequestParameterInvalidException pivalid = ex as MireVoRequestParameterInvalidException;
                // This calls the virtual OnException(BusinessExceptionEventArgs), so a subclass
                // override of that overload also runs on this path.
                this.OnException(
                    new BusinessExceptionEventArgs(
                            ex, 
                            string.Format(
                                    "{0} 发生异常: {1}, 发生原因: {2}", 
                                    pivalid.RequestInfomation.ServiceName, 
                                    pivalid.ParameterInformation.ApplyParam, 
                                    pivalid.Description), 
                            executor is BusinessModuleExecuteContext ? 
                                    ((BusinessModuleExecuteContext) executor).CurrentExecutor : executor));
            }
            else
            {
                this.OnException(
                    new BusinessExceptionEventArgs(
                            ex, 
                            desc, 
                            executor is BusinessModuleExecuteContext ? 
                                ((BusinessModuleExecuteContext) executor).CurrentExecutor : executor));
            }
        }

        /// <summary>
        /// 异常委托
        /// </summary>
        /// <param name="eventArgs">异常参数</param>
        protected virtual void OnException(BusinessExceptionEventArgs eventArgs)
        {
            // With no subscriber the exception is dropped without any output.
            if (this.ExceptionEvent != null)
            {
                try
                {
                    this.ExceptionEvent(this, eventArgs);
                }
                catch (Exception ex)
                {
                    // A handler that throws only produces this debug line; its exception does not
                    // reach the code that reported the original error.
                    System.Diagnostics.Debug.WriteLine(
                            string.Format(
                                    "BusinessPart.Exception: {0}",
                                    ex));
                }
            }
        }

        /// <summary>
        /// 日志发生报告事件
        /// </summary>
        public event EventHandler<BusinessLoggingEventArgs> LoggingEvent;

        /// <summary>
        /// 日志委托
        /// </summary>
        /// <param name="tag">日志标签</param>
        /// <param name="content">日志内容</param>
        /// <param name="date">日志产生时间</param>
        protected virtual void OnLogging(string tag, string content, DateTime date)
        {
            // The arguments go in the order tag, date, content, which is the constructor's order
            // and not this method's.
            this.OnLogging(new BusinessLoggingEventArgs(tag, date, content));
        }

        /// <summary>
        /// 日志委托
        /// </summary>
        /// <param name="eventArgs">日志参数</param>
        protected virtual void OnLogging(BusinessLoggingEventArgs eventArgs)
        {
            if (this.LoggingEvent != null)
            {
                try
                {
                    // Handler errors are caught here in the same way as for ExceptionEvent, so a
                    // failing log subscriber does not throw into the caller.
                    this.LoggingEvent(this, eventArgs);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(
                            string.Format(
                                    "BusinessPart.Logging: {0}", 
                                    ex));
                }
            }
        }
    }
}
