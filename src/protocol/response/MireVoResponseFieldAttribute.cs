/*
 * Marks a response property with how its value is named and typed in the API reply and how it is
 * checked, decoded or output. The class extends XmlElementAttribute. FieldKey, FieldType and
 * AllowNull read and write its ElementName, Type and IsNullable, so readers of either attribute
 * see the same values. The constructor sets every option except NeedTypeConvert, TargetType and
 * IgnoreDebugWriteLine, which can only be given as named arguments.
 */
using System;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    /// <summary>
    /// 用于标记对应方法的属性字段和当前协议实体类的属性对应
    /// 本api协议的回传值各个字段名如何对应到c#程序中的属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MireVoResponseFieldAttribute : XmlElementAttribute
    {
        /// <summary>
        /// 本api回传值中对应的字段名
        /// </summary>
        public string FieldKey
        {
            get { return ElementName; }
            set { ElementName = value; }
        }
        /// <summary>
        ///  本api回传值中对应的字段类型
        /// </summary>
        public Type FieldType
        {
            // Type is the base attribute's element type; InitFields compares it with
            // typeof(string) to decide whether to decode.
            get { return Type; }
            set { Type = value; }
        }

        /// <summary>
        /// 正则表达式
        /// 如果NeedRegExp为true，解析该字段时程序会根据此属性来验证参数是否正确
        /// </summary>
        public string FieldRegExp { get; set; }

        /// <summary>
        /// 当前API解析该字段时是否使用正则表达式进行有效性验证
        /// </summary>
        public bool NeedRegExp { get; set; }

        /// <summary>
        /// 当前API回传值是否允许为空
        /// </summary>
        public bool AllowNull
        {
            get { return IsNullable; }
            set { IsNullable = value; }
        }

        /// <summary>
        /// 是否在对(字段列表)进行MD5运算时跳过该字段
        /// </summary>
        public bool IsMD5 { get; set; }

        /// <summary>
        /// 是否需要对该字段进行Url解码
        /// </summary>
        public bool NeedUrlDecode { get; set; }

        /// <summary>
        /// 是否在输出时跳过该字段
        /// </summary>
        public bool SkipOutput { get; set; }

        /// <summary>
        /// 是否不在调试输出中写出该字段
        /// </summary>
        public bool IgnoreDebugWriteLine { get; set; }

        /// <summary>
        /// 当该值为true时，字段类型需要被转换
        /// 例如，字段类型为DateTime时，就需要被转换
        /// 当该值为false时，不进行类型转换
        /// 例如，字段类型为string时，就不需要被转换
        /// 如果字段类型为C#已经定义了其它转换方法（如int类型的Parse方法），可以使用该属性指定
        /// </summary>
        public bool NeedTypeConvert { set; get; }

        /// <summary>
        /// 基本转换方法
        /// </summary>
        public Type TargetType { set; get; }

        /// <summary>
        /// Only fieldKey and fieldType are required. For example, [MireVoResponseField("name",
        /// typeof(string), needUrlDecode: true)] marks a string that InitFields URL-decodes.
        /// </summary>
        public MireVoResponseFieldAttribute(string fieldKey, Type fieldType, bool allowNull = false, bool needRegExp = false, string fieldRegExp = "", bool isMD5 = false, bool needUrlDecode = false, bool skipOutput = false
            )
        {
            FieldKey = fieldKey;
            FieldType = fieldType;
            AllowNull = allowNull;
            NeedRegExp = needRegExp;
            FieldRegExp = fieldRegExp;
            IsMD5 = isMD5;
            // NeedUrlDecode takes effect in InitFields only when fieldType is string and
            // skipOutput is false.
            NeedUrlDecode = needUrlDecode;
            SkipOutput = skipOutput;
        }
    }
}
