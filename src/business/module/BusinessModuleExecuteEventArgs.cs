/*
 * Carries the state of one business module execution to event handlers: config, caller context,
 * engine, executor and parameters. Each value is set once in the constructor and exposed through
 * properties with private setters, so handlers cannot replace them.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.utils.config;
using cn.fennonex.desktop.fenxiao.service.model;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 业务模块执行事件参数
    /// </summary>
    public class BusinessModuleExecuteEventArgs : EventArgs
    {
        /// <summary>
        /// 获取之前的配置
        /// </summary>
        public IConfigUtils CurrentConfig { get; private set; }

        /// <summary>
        /// 获取调用者的上下文
        /// </summary>
        public Context CurrentContext { get; private set; }

        /// <summary>
        /// 获取业务引擎
        /// </summary>
        public BusinessEngine CurrentEngine { get; private set; }

        /// <summary>
        /// 获取当前执行者
        /// </summary>
        public object CurrentExecutor { get; private set; }

        /// <summary>
        /// 获取参数集合
        /// </summary>
        public IDictionary<string, Object> Parameters { get; private set; }

        /// <summary>
        /// Stores the given references without null checks; the parameters dictionary is the
        /// caller's own instance, so later changes to it are visible to handlers.
        /// </summary>
        public BusinessModuleExecuteEventArgs(IConfigUtils currentConfig, Context currentContext, BusinessEngine currentEngine, Object currentExecutor, IDictionary<string, Object> parameters)
        {
            this.CurrentConfig = currentConfig;
            this.CurrentContext = currentContext;
            this.CurrentEngine = currentEngine;
            this.Parameters = parameters;
            this.CurrentExecutor = currentExecutor;
        }
    }
}
