/*
 * Carries, as read-only properties, what a listener gets once a business module finishes: the
 * config, the business context, the engine, the executing object, the outcome, and the parameter
 * and result dictionaries. Each value is set once in the constructor, and the private setters keep
 * listeners from replacing any of them.
 */
using System;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.utils.config;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 业务模块执行完毕后，传递给业务模块结果侦听对象的事件对象
    /// </summary>
    public class BusinessModuleExecutedEventArgs : EventArgs
    {
        /// <param name="currentContext">业务上下文对象实例</param>
        /// <param name="currentEngine">业务引擎</param>
        /// <param name="currentExecutor">业务模块执行者</param>
        public BusinessModuleExecutedEventArgs(IConfigUtils currentConfig, Context currentContext, BusinessEngine currentEngine, object currentExecutor, BusinessModuleExecuteResult result, IDictionary<string, object> parameters, IDictionary<string, object> results)
        {
            // The dictionaries are stored by reference. Entries a listener adds to or removes from
            // Parameters or Results are therefore seen by every holder of the same dictionary.
            // Null arguments are kept as null.
            this.CurrentConfig = currentConfig;
            this.CurrentContext = currentContext;
            this.CurrentEngine = currentEngine;
            this.CurrentExecutor = currentExecutor;
            this.Result = result;
            this.Parameters = parameters;
            this.Results = results;
        }
        public IConfigUtils CurrentConfig { get; private set; }
        public Context CurrentContext { get; private set; }
        public object CurrentExecutor { get; private set; }
        public BusinessEngine CurrentEngine { get; private set; }
        public BusinessModuleExecuteResult Result { get; private set; }
        public IDictionary<string, object> Parameters { get; private set; }
        public IDictionary<string, object> Results { get; private set; }
    }
}
