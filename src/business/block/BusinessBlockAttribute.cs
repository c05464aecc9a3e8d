/*
 * Marks a business data block with a name, a description and the user authentication level needed
 * to run the modules inside that block.
 */
using System;
using System.Net.Sockets;
using cn.fennonex.desktop.fenxiao.service.model.user;
namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    public class BusinessBlockAttribute : Attribute
    {
        /// <summary>
        /// 业务数据块名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 执行这个数据块中的模块需要的身份认证级别
        /// </summary>
        public UserLevel UserLevel { get; set; }
    }
}
