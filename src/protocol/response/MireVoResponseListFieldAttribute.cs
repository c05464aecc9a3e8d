/*
 * Property attribute that extends XmlArrayAttribute, so XmlSerializer reads list fields under a
 * protocol key.
 */
using System;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    [AttributeUsageAttribute(AttributeTargets.Property, AllowMultiple = false)]
    public class MireVoResponseListFieldAttribute:XmlArrayAttribute
    {
        /// <summary>
        /// Alias for ElementName, so setting FieldKey changes the XML element name directly.
        /// </summary>
        public string FieldKey
        {
            get
            {
                return this.ElementName;
            }
            set
            {
                this.ElementName = value;
            }
        }

        /// <summary>
        /// Alias for IsNullable, so it controls whether a null list is written as a nil element.
        /// </summary>
        public bool AllowNull
        {
            get
            {
                return this.IsNullable;
            }
            set
            {
                this.IsNullable = value;
            }
        }

        /// <summary>
        /// XmlArrayAttribute has no counterpart for this flag, so XmlSerializer ignores it.
        /// </summary>
        public bool SkipOutput { get; set; }

        /// <summary>
        /// By default a field is not nullable and is not skipped.
        /// </summary>
        public MireVoResponseListFieldAttribute(string fieldKey,
                                             bool allowNull = false,
                                             bool skipOutput = false)
        {
            this.FieldKey = fieldKey;
            this.AllowNull = allowNull;
            this.SkipOutput = skipOutput;
        }
    }
}
