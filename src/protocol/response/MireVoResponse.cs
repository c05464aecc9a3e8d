/*
 * Base for service responses read through XML serialization, where each subclass turns the integer
 * Status into its own status enum T. StatusInformation maps that enum value back to its member and
 * returns the member's MireVoResponseStatusCodeAttribute. Fields gathers every public property
 * tagged with MireVoResponseFieldAttribute or MireVoResponseListFieldAttribute into a dictionary
 * keyed by FieldKey, checking null rules and regular expressions. It URL-decodes flagged strings
 * on the first read only and writes the decoded text back into the property. InitSpecialFields is
 * the hook subclasses override to convert values before that first read.
 */
namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Xml.Serialization;

    /// <summary>
    ///     所有来自结呗的响应协议的实现类
    /// </summary>
    /// <typeparam name="T">
    ///     实际状态码的枚举类型
    /// </typeparam>
    [Serializable]
    [XmlRoot("userinfo")]
    public abstract class MireVoResponse<T>
    {
        /// <summary>
        /// 获取了当前响应中的状态码类型
        /// </summary>
        /// <returns>接口的状态码枚举实例</returns>
        public abstract T GetStatusCode();

        /// <summary>
        ///     需要指定字段的实现
        /// </summary>
        [MireVoResponseField("status", typeof (int), false, false)]
        public int Status { get; set; }

        /// <summary>
        /// 本次响应中的属性
        /// </summary>
        [XmlIgnore]
        public MireVoResponseStatusCodeAttribute StatusInformation
        {
            get
            {
                // This maps the code to its enum member and returns that member's
                // MireVoResponseStatusCodeAttribute. It returns null when no member matches or
                // none carries the attribute.
                T code = this.GetStatusCode();
                Type tp = code.GetType();
                // For an enum, GetFields returns each member as a static field plus the instance
                // field holding the underlying value. That field yields an integer, which does not
                // equal the boxed enum, so only members can match.
                FieldInfo[] fis = tp.GetFields();
                foreach (FieldInfo fi in fis)
                {
                    // When several members share a value, the first one carrying the attribute is
                    // returned. Example: a Status of 999 that no member defines matches nothing
                    // and gives null.
                    if (fi.GetValue(code).Equals(this.GetStatusCode()))
                    {
                        var attributes = Attribute.GetCustomAttributes(fi);
                        foreach (var attribute in attributes)
                        {
                            if (attribute is MireVoResponseStatusCodeAttribute)
                            {
                                return attribute as MireVoResponseStatusCodeAttribute;
                            }
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        ///     字段是否已经解码: 解码后的值会写回属性, 所以只在第一次读取 Fields 时解码
        /// </summary>
        private bool _FieldsDecoded;

        /// <summary>
        ///     得到请求所有字段的列表
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, object> Fields
        {
            get
            {
                // A new dictionary is built on every read, so callers can change it without
                // affecting the response.
                var fields = new Dictionary<string, object>();

                // InitSpecialFields runs first, on the first read only, so subclasses can convert
                // values before they are read.
                if (!_FieldsDecoded)
                {
                    this.InitSpecialFields();
                }

                Type gType = this.GetType();
                // Status is included through its own MireVoResponseFieldAttribute and, being
                // declared as int, takes the non-string branch.
                PropertyInfo[] pinfos = gType.GetProperties();
                foreach (PropertyInfo pi in pinfos)
                {
                    var attributes = Attribute.GetCustomAttributes(pi);
                    foreach (var att in attributes)
                    {
                        if (att is MireVoResponseFieldAttribute)
                        {
                            var responsefieldAttribute = att as MireVoResponseFieldAttribute;
                            var fieldValue = pi.GetValue(this, null);
                            // The getter runs before SkipOutput is checked, and continue moves on
                            // to the property's next attribute, not to the next property.
                            if (responsefieldAttribute.SkipOutput)
                            {
                                continue;
                            }

                            if (fieldValue == null)
                            {
                                if (responsefieldAttribute.AllowNull)
                                {
                                    // Dictionary.Add throws ArgumentException if two properties
                                    // declare the same FieldKey.
                                    fields.Add(responsefieldAttribute.FieldKey, null);
                                }
                                else
                                {
                                    throw new NullReferenceException(
                                            string.Format(
                                                    "{0}接收参数{1}时出现空指针引用", 
                                                    gType.FullName, 
                                                    responsefieldAttribute.FieldKey));
                                }
                            }
                            else
                            {
                                // The attribute's FieldType decides the branch, not the property's
                                // own type; only string fields get regex checks and URL decoding.
                                if (responsefieldAttribute.FieldType.Equals(typeof (string)))
                                {
                                    var value = fieldValue as string;
                                    // On the first read the pattern is tested against the
                                    // still-encoded text; on later reads it is tested against the
                                    // decoded text held in the property.
                                    if (responsefieldAttribute.NeedRegExp
                                        && !Regex.IsMatch(
                                            value, responsefieldAttribute.FieldRegExp))
                                    {
                                        throw new Exception(
                                                string.Format(
                                                        "类型{0}字段标签{1}实例化值出现 不符合定义正则 {2} 异常", 
                                                        gType.FullName,
                                                        responsefieldAttribute.FieldKey,
                                                        responsefieldAttribute.FieldRegExp));
                                    }
                                    else
                                    {
                                        if (responsefieldAttribute.NeedUrlDecode && !_FieldsDecoded)
                                        {
                                            // HttpUtility.UrlDecode turns %XX escapes and '+' into
                                            // characters; for example, "a%20b+c" becomes "a b c".
                                            value = HttpUtility.UrlDecode(value);
                                            // The decoded value is written back to the property,
                                            // so later reads of Fields take it as it is.
                                            pi.SetValue(this, value, null);
                                        }

                                        fields.Add(responsefieldAttribute.FieldKey, value);
                                    }
                                }
                                else
                                {
                                    fields.Add(responsefieldAttribute.FieldKey, fieldValue);
                                }
                            }
                        }
                        else if (att is MireVoResponseListFieldAttribute)
                        {
                            // List fields follow the same SkipOutput and null rules but are added
                            // as they are, without regex checks or decoding.
                            var listfieldAttribute = att as MireVoResponseListFieldAttribute;
                            var fieldValue = pi.GetValue(this, null);
                            if (listfieldAttribute.SkipOutput)
                            {
                                continue;
                            }

                            if (fieldValue == null)
                            {
                                if (listfieldAttribute.AllowNull)
                                {
                                    fields.Add(listfieldAttribute.FieldKey, null);
                                }
                                else
                                {
                                    throw new NullReferenceException(
                                            string.Format(
                                                    "{0}接收列表参数{1}时出现空指针引用", 
                                                    gType.FullName, 
                                                    listfieldAttribute.FieldKey));
                                }
                            }
                            else
                            {
                                fields.Add(listfieldAttribute.FieldKey, fieldValue);
                            }
                        }
                    }
                }

                // The flag is set only after a full pass, so a read that throws leaves it false
                // and the next read runs InitSpecialFields and the decoding step again.
                _FieldsDecoded = true;
                return fields;
            }
        }

        /// <summary>
        /// 初始化某些特殊需要在get_Fields函数调用之前需要转换的参数
        /// </summary>
        public virtual void InitSpecialFields()
        {
        }
    }
}
