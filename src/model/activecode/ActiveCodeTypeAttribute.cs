/*
 * Marks a field, at most once, with a numeric type code and a description; the constructor sets
 * both, and both stay writable afterwards.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ActiveCodeTypeAttribute : Attribute
    {
        public ActiveCodeTypeAttribute(int typeCode, string description)
        {
            this.TypeCode = typeCode;
            this.Description = description;
        }

        #region Properties
        public string Description { get; set; }
        public int TypeCode { get; set; }
        #endregion
    }
}
