using System;

namespace cn.fennonex.desktop.fenxiao.service.business
{
    /// <summary>
    /// 订单业务类处理函数
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public  class BusinessEventHandlerAttribute : Attribute
    {
        /// <summary>
        /// 业务块名字
        /// </summary>
        public string Block { get; set; }

        /// <summary>
        /// 模块名字
        /// </summary>
        public string Module { get; set; }

        /// <summary>
        /// 事件参数类型
        /// </summary>
        public Type EventArgsType { get; set; }

        /// <summary>
        /// 事件描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="block"></param>
        /// <param name="module"></param>
        /// <param name="eventArgsType"></param>
        /// <param name="desc"></param>
        public BusinessEventHandlerAttribute(string block, string module, Type eventArgsType, string desc)
        {
            // Marks a method as the handler for one block and module pair. AllowMultiple is false,
            // so a method takes this attribute at most once. Values are stored as given, without
            // checks.
            Block = block;
            Module = module;
            EventArgsType = eventArgsType;
            Description = desc;
        }
    }
}
