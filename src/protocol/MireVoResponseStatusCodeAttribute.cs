using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol
{
    /// <summary>
    /// 订单响应状态码定义
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class MireVoResponseStatusCodeAttribute : Attribute
    {
        /// <summary>
        /// 是否错误
        /// </summary>
        public bool IsError { set; get; }

        /// <summary>
        /// 判断TOKEN值是否需要重置
        /// </summary>
        public bool TokenReset { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 状态码
        /// </summary>
        public int StatusCode { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isError"></param>
        /// <param name="statusCode"></param>
        /// <param name="description"></param>
        public MireVoResponseStatusCodeAttribute(bool isError, int statusCode, string description)
        {
            // Placed on fields, at most once each.
            IsError = isError;
            StatusCode = statusCode;
            Description = description;
            // TokenReset has no constructor parameter. It stays false unless the usage sets it as
            // a named argument, e.g. TokenReset = true.
            TokenReset = false;
        }
    }
}
