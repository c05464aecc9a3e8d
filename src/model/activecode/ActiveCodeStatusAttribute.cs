using System;

namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    /// <summary>
    /// 激活码状态信息特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ActiveCodeStatusAttribute : Attribute
    {
        /// <summary>
        /// 状态描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 状态码
        /// </summary>
        public int StatusCode { get; set; }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="statusCode">状态码</param>
        /// <param name="description">描述</param>
        public ActiveCodeStatusAttribute(int statusCode, string description)
        {
            // Read-only in effect: AllowMultiple is false, so each field carries exactly one
            // status code and one description.
            StatusCode = statusCode;
            Description = description;
        }
    }
    
}
