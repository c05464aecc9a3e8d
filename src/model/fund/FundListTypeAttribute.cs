/*
 * Marks a single field, such as an enum member, with a numeric type code and a text description;
 * AllowMultiple is false, so the compiler rejects a second one on the same field.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.model.fund
{
    /// <summary>
    /// 资金记录属性标记
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class FundListTypeAttribute
        : Attribute
    {
        public string Description { get; set; }

        public int TypeCode { get; set; }

        public FundListTypeAttribute(int typeCode, string description)
        {
            TypeCode = typeCode;
            Description = description;
        }
    }
}
