using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.model;
using cn.fennonex.desktop.fenxiao.service.utils.config;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    /// <summary>
    /// 业务模块一次执行的上下文环境
    /// </summary>
    public class BusinessModuleExecuteContext
    {
        /// <summary>
        /// 模块执行结果中响应对象的键
        /// </summary>
        public const string KeyForResponse = "KeyForResponse";

        /// <summary>
        /// 模块执行结果中执行状态的键
        /// </summary>
        public const string KeyForResponseStatus = "KeyForResponseStatus";

        /// <summary>
        /// 模块执行结果中状态描述的键
        /// </summary>
        public const string KeyForResponseStatusDescription = "KeyForResponseStatusDescription";

        /// <summary>
        /// 模块执行结果中状态代码的键
        /// </summary>
        public const string KeyForResponseStatusCode = "KeyForResponseStatusCode";

        /// <summary>
        /// 配置管理
        /// </summary>
        public IConfigUtils CurrentConfig { get; set; }

        /// <summary>
        /// 业务引擎
        /// </summary>
        public BusinessEngine CurrentEngine { get; set; }

        /// <summary>
        /// 用户环境上下文
        /// </summary>
        public Context CurrentContext { get; set; }

        /// <summary>
        /// 调用者传入的参数
        /// </summary>
        public IDictionary<string, object> CurrentParameters { get; set; }

        /// <summary>
        /// 执行者本身
        /// </summary>
        public object CurrentExecutor { get; set; }

        /// <summary>
        /// 调用时使用的模块名
        /// </summary>
        public string Module { get; set; }

        /// <summary>
        /// 调用时使用的业务块名
        /// </summary>
        public string Block { get; set; }
    }
}
