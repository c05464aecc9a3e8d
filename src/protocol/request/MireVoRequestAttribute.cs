using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
    /// <summary>
    /// 捷呗请求定义
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class MireVoRequestAttribute : Attribute
    {
        /// <summary>
        /// 服务名字
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// 模块名字
        /// </summary>
        public string InnerModule { get; set; }

        /// <summary>
        /// 全部名字
        /// </summary>
        public string FullName
        {
            get
            {
                // A null or empty InnerModule gives the service name alone. TraderefundRequest
                // passes "", so its FullName is "cn.fennonex.api.traderefund". An inner module "X"
                // would give "cn.fennonex.api.traderefund~X".
                return (string.IsNullOrEmpty(InnerModule)) ? ServiceName : string.Format("{0}~{1}", ServiceName, InnerModule);
            }
        }

        /// <summary>
        /// 服务描述
        /// </summary>
        public string ServiceDescription { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="serviceDescription"></param>
        /// <param name="innerModule"></param>
        public MireVoRequestAttribute(string serviceName, string serviceDescription, string innerModule = "")
        {
            ServiceName = serviceName;
            ServiceDescription = serviceDescription;
            // innerModule defaults to "", which FullName treats the same as null.
            InnerModule = innerModule;
        }
    }
}
