/*
 * Runs a business module's Execute body on a worker thread and reports its lifecycle through
 * events. StartExecute picks the mode from the class's BusinessModuleAttribute. With
 * AllowMultipleInstance, every call gets its own context and thread, kept in _ModuleThreadPool,
 * and finished threads are pruned on the next call. Otherwise only one run at a time is allowed:
 * it is guarded by _ModuleRunning and uses _ModuleThread and _ModuleContext. In that mode the flag
 * is cleared only by OnExecuted or OnException, so an Execute body must reach one of them or later
 * starts are refused.
 */
namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Threading;

    using cn.fennonex.desktop.fenxiao.service.business.block;
    using cn.fennonex.desktop.fenxiao.service.model;
    using cn.fennonex.desktop.fenxiao.service.model.user;
    using cn.fennonex.desktop.fenxiao.service.protocol.request;
    using cn.fennonex.desktop.fenxiao.service.utils.config;

    /// <summary>
    /// 业务执行模块的实现父类
    /// </summary>
    public abstract class BusinessModule : BusinessPart
    {
        /// <summary>
        /// 当该模块需要独立线程执行时的线程对象
        /// </summary>
        protected Thread _ModuleThread;

        /// <summary>
        /// 当该模块需要独立线程执行时的运行环境对象
        /// </summary>
        protected BusinessModuleExecuteContext _ModuleContext;

        /// <summary>
        /// 当该模块允许多实例执行的时候，管理启动的线程池
        /// </summary>
        protected IList<Thread> _ModuleThreadPool;
        
        /// <summary>
        /// 模块是否在执行
        /// </summary>
        protected bool _ModuleRunning;

        /// <summary>
        /// 子类实现线程执行的方法
        /// </summary>
        /// <param name="context">模块执行上下文对象<see cref="BusinessModuleExecuteContext"/></param>
        protected abstract void Execute(object context);

        /// <summary>
        /// 构造一个新的业务执行模块实例
        /// </summary>
        public BusinessModule()
        {
            // _ModuleThread gets an unstarted placeholder so AbortAndClean has a thread object to
            // abort even before any start.
            this._ModuleRunning = false;
            this._ModuleThread = new Thread(this.Execute);
            this._ModuleThreadPool = new List<Thread>();
        }

        /// <summary>
        /// 启动模块的执行过程
        /// </summary>
        /// <param name="engine">引擎对象</param>
        /// <param name="config">配置管理对象</param>
        /// <param name="context">用户环境上下文对象</param>
        /// <param name="parameters">析构函数调用的参数</param>
        /// <param name="executor">执行者本身</param>
        /// <param name="block">所在的业务种类</param>
        /// <param name="module">该模块所对应的名称</param>
        public void StartExecute(
                BusinessEngine engine, 
                IConfigUtils config, 
                Context context, 
                IDictionary<string, object> parameters, 
                object executor, 
                string block, 
                string module)
        {
            try
            {
                // ModuleInfo is read by reflection on every access and returns null for a class
                // without the attribute, so every module must carry BusinessModuleAttribute.
                if (this.ModuleInfo.AllowMultipleInstance)
                {
                    // The loop walks backwards so that removing an entry does not shift the
                    // entries still to be visited.
                    for (int index = this._ModuleThreadPool.Count - 1; index >= 0; --index)
                    {
                        Thread t = this._ModuleThreadPool[index];
                        // Only threads whose state equals Aborted or Stopped exactly are removed;
                        // running, waiting or not-yet-started threads stay in the pool.
                        if (t.ThreadState.CompareTo(ThreadState.Aborted) == 0
                            || t.ThreadState.CompareTo(ThreadState.Stopped) == 0)
                        {
                            this._ModuleThreadPool.Remove(t);
                            System.Diagnostics.Debug.WriteLine(
                                string.Format(
                                    "{0}:{1}, 申请了模块执行绑定线程但是线程池并为实例化新的线程",
                                    this.ModuleInfo.Name, this.ModuleInfo.Description));
                        }
                    }

                    // A fresh context per call keeps concurrent runs from sharing parameters;
                    // unlike the single-instance context, this one also records Module and Block.
                    BusinessModuleExecuteContext threadContext = new BusinessModuleExecuteContext();
                    threadContext.CurrentConfig = config;
                    threadContext.CurrentEngine = engine;
                    threadContext.CurrentContext = context;
                    threadContext.CurrentParameters = parameters;
                    threadContext.CurrentExecutor = executor;
                    threadContext.Module = module;
                    threadContext.Block = block;

                    // The thread is added to the pool before it starts, so AbortAndClean can reach
                    // it from the moment it runs.
                    Thread threadNew = new Thread(this.Execute);
                    this._ModuleThreadPool.Add(threadNew);
                    threadNew.Start(threadContext);
                }
                else
                {
                    // _ModuleRunning is set here, before the worker thread starts, and cleared by
                    // OnExecuted or OnException. A rejected start is reported through
                    // ExceptionEvent without clearing it, and no thread is created.
                    if (this._ModuleRunning)
                    {
                        // The base implementation is called directly, skipping this class's
                        // override, because that override would clear _ModuleRunning for the run
                        // still in progress.
                        base.OnException(new BusinessExceptionEventArgs(
                            new ThreadStateException(
                                string.Format(
                                    "{0}:{1}, 申请了执行独立线程但是线程正在运行中", 
                                    this.ModuleInfo.Name, this.ModuleInfo.Description)),
                            "申请了执行独立线程但是线程正在运行中", 
                            executor));
                        return;
                    }
                    // The flag is set on the calling thread before the worker starts, so a second
                    // StartExecute arriving in between is already refused.
                    this._ModuleRunning = true;

                    // The single-instance context is replaced on each start and stays in the field
                    // until AbortAndClean resets it.
                    this._ModuleContext = new BusinessModuleExecuteContext();
                    this._ModuleContext.CurrentConfig = config;
                    this._ModuleContext.CurrentEngine = engine;
                    this._ModuleContext.CurrentContext = context;
                    this._ModuleContext.CurrentParameters = parameters;
                    this._ModuleContext.CurrentExecutor = executor;

                    // A new Thread is created on each start because a Thread object can only be
                    // started once.
                    this._ModuleThread = new Thread(this.Execute);
                    this._ModuleThread.Start(this._ModuleContext);
                }
            }
            catch (Exception ex)
            {
                // This goes through the override, which clears _ModuleRunning in single-instance
                // mode, so a start that failed after setting the flag does not block later starts.
                this.OnException(
                    ex, 
                    string.Format(
                        "{0}:{1}, 请求模块执行发生异常", 
                        this.ModuleInfo.Name, 
                        this.ModuleInfo.Description), 
                    executor);
            }
        }

        /// <summary>
        /// 当模块执行完毕后发送的报告事件
        /// </summary>
        public event EventHandler<BusinessModuleExecutedEventArgs> ExecutedEvent;

        /// <summary>
        /// 当模块执行完毕后发送的报告委托
        /// </summary>
        /// <param name="context">当前模块执行的上下文环境</param>
        /// <param name="result">模块执行结果</param>
        /// <param name="results">执行结果将返回的数据</param>
        protected virtual void OnExecuted(
                BusinessModuleExecuteContext context,
                BusinessModuleExecuteResult result,
                IDictionary<string, object> results)
        {
            // The flag is cleared before ExecutedEvent is raised, so a handler can start this
            // module again.
            if (!this.ModuleInfo.AllowMultipleInstance)
            {
                this._ModuleRunning = false;
            }

            if (this.ExecutedEvent != null)
            {
                try
                {
                    // The event carries the raw CurrentExecutor from the context, along with the
                    // result and the results dictionary, which callers such as the logout module
                    // pass as null.
                    this.ExecutedEvent(
                        this,
                        new BusinessModuleExecutedEventArgs(
                                context.CurrentConfig,
                                context.CurrentContext,
                                context.CurrentEngine,
                                context.CurrentExecutor,
                                result,
                                context.CurrentParameters,
                                results));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(string.Format("BusinessModule.Executed: {0}", ex));
                }
            }
        }

        /// <summary>
        /// 请求模块执行的事件
        /// </summary>
        public event EventHandler<BusinessModuleExecuteEventArgs> ExecuteEvent;

        /// <summary>
        /// 请求模块执行的委托函数
        /// </summary>
        /// <param name="context">执行的上下环境对象</param>
        protected virtual void OnExecute(BusinessModuleExecuteContext context)
        {
            // This repeats the flag set already done by StartExecute; in multi-instance mode the
            // flag is left alone.
            if (!this.ModuleInfo.AllowMultipleInstance)
            {
                this._ModuleRunning = true;
            }

            if (this.ExecuteEvent != null)
            {
                try
                {
                    // ExecuteEvent carries no result; it only tells subscribers which config,
                    // context, engine, executor and parameters the run started with.
                    this.ExecuteEvent(
                        this,
                        new BusinessModuleExecuteEventArgs(
                                context.CurrentConfig,
                                context.CurrentContext,
                                context.CurrentEngine,
                                context.CurrentExecutor,
                                context.CurrentParameters));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(string.Format("BusinessModule.Execute: {0}", ex));
                }
            }
        }

        /// <summary>
        /// 当前执行的模块属性
        /// </summary>
        public BusinessModuleAttribute ModuleInfo
        {
            get
            {
                // Attribute.GetCustomAttributes(Type) includes inherited attributes, and the first
                // BusinessModuleAttribute found is returned.
                Type type = this.GetType();
                var attributes = Attribute.GetCustomAttributes(type);
                foreach (var attribute in attributes)
                {
                    if (attribute is BusinessModuleAttribute)
                    {
                        return attribute as BusinessModuleAttribute;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// 强制退出所有可能运行的线程
        /// </summary>
        internal void AbortAndClean()
        {
            try
            {
                // A module whose own run refreshes the engine (a logout) is not aborted in the
                // middle of that run.
                if (this._ModuleThread != Thread.CurrentThread)
                {
                    this._ModuleThread.Abort();
                }
                // Each pool thread is aborted inside its own try, so one failing Abort does not
                // stop the rest.
                foreach (Thread t in this._ModuleThreadPool)
                {
                    try
                    {
                        t.Abort();
                    }
                    catch (Exception)
                    {
                    }
                }

                // The pool and the single-instance context are dropped, while _ModuleThread keeps
                // its last Thread object.
                this._ModuleThreadPool.Clear();
                this._ModuleContext = default(BusinessModuleExecuteContext);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 发生异常, 将exception instance转发到ExceptionEvent消息中
        /// </summary>
        /// <param name="eventArgs">异常事件参数</param>
        protected override void OnException(BusinessExceptionEventArgs eventArgs)
        {
            // The running flag is cleared before forwarding, so a failed run frees the module for
            // the next start.
            if (!this.ModuleInfo.AllowMultipleInstance)
            {
                this._ModuleRunning = false;
            }

            base.OnException(eventArgs);
        }

        /// <summary>
        /// 发生异常, 将exception instance转发到ExceptionEvent消息中
        /// </summary>
        /// <param name="ex">异常符号</param>
        /// <param name="desc">异常描述信息</param>
        /// <param name="executor">执行结果(上下文环境对象)</param>
        protected override void OnException(Exception ex, string desc, object executor)
        {
            // The base overload ends by calling the virtual
            // OnException(BusinessExceptionEventArgs), so this class's flag reset runs a second
            // time on that path; both resets only ever set false.
            if (!this.ModuleInfo.AllowMultipleInstance)
            {
                this._ModuleRunning = false;
            }

            base.OnException(ex, desc, executor);
        }
    }
}
