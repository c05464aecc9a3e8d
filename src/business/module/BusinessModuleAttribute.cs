/*
 * Class-level metadata for business modules, one per class: the required UserLevel, the owning
 * BlockType, a Name, a Description and an AllowMultipleInstance flag.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.module
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=false)]
    public class BusinessModuleAttribute:Attribute
    {
        public UserLevel UserLevel { get; set; }
        public Type BlockType { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Boolean AllowMultipleInstance { get; set; }
    }
}
