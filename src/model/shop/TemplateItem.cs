/*
 * Holds one template entry read from a parsed response or an XML list: id, name, valuation, source
 * and a nested TemplateInfo list. The valuation is stored once as text and exposed as an Int32
 * view that parses and formats it. ConvertQueryResponse builds an item from a dictionary of parsed
 * response fields.
 */
using System;
using System.Collections.ObjectModel;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
    /// <summary>
    /// XmlRoot names the element templatelist, and Serializable allows runtime serialization.
    /// </summary>
    [Serializable, XmlRoot("templatelist")]
    public class TemplateItem : IMireVoResponseListFieldItem
    {
        [MireVoResponseField("temp_id", typeof(String), false, false, "", false, false, false)]
        public String TempId { get; set; }

        /// <summary>
        /// NeedUrlDecode is set on the name here and on TempSource below.
        /// </summary>
        [MireVoResponseField("temp_name", typeof(String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public String TempName { get; set; }

        /// <summary>
        /// Both this and TempValuation map "temp_valuation". This string is the backing store and
        /// the only one of the two in the XML.
        /// </summary>
        [MireVoResponseField("temp_valuation", typeof(String), false, false, "", false, false, false, SkipOutput = true)]
        public String TempValuationString { get; set; }

        /// <summary>
        /// XmlIgnore keeps the integer view out of XML, so the value is serialized once, through
        /// TempValuationString.
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("temp_valuation", typeof(Int32), false, false, "", false, false, false)]
        public Int32 TempValuation
        {
            get
            {
                Int32 _temp;
                // Null, empty or non-numeric text gives 0. For example, "12" gives 12, while
                // "12.5" and "abc" both give 0.
                return Int32.TryParse(this.TempValuationString, out _temp) ? _temp : 0;
            }
            set
            {

                // The setter stores decimal text, for example 7 becomes "7", which the getter
                // parses back to 7.
                this.TempValuationString = value.ToString();
            }
        }

        [MireVoResponseField("temp_source", typeof(String), false, false, "", false, false, false, SkipOutput = true, NeedUrlDecode = true)]
        public String TempSource { get; set; }

        /// <summary>
        /// XmlArrayItem writes each nested entry as a templateinfolist element of type
        /// TemplateInfo.
        /// </summary>
        [MireVoResponseListField("templateinfolists", false, false)]
        [XmlArrayItem("templateinfolist", typeof(TemplateInfo))]
        public ObservableCollection<TemplateInfo> TemplateInfoList { get; set; }


        /// <summary>
        /// Missing string keys give the empty string, and a value of another type gives null
        /// through `as`. temp_valuation must be absent or a boxed Int32, or the cast throws
        /// InvalidCastException. A missing list key leaves TemplateInfoList null.
        /// </summary>
        public static TemplateItem ConvertQueryResponse(IDictionary<String, Object> responseFields)
        {
            return new TemplateItem
            {
                TempId = responseFields.GetValueOrDefault("temp_id", string.Empty) as String,
                TempName = responseFields.GetValueOrDefault("temp_name", string.Empty) as String,
                TempValuation = (Int32)responseFields.GetValueOrDefault("temp_valuation", 0),
                TempSource = responseFields.GetValueOrDefault("temp_source", string.Empty) as String,
                TemplateInfoList = responseFields.GetValueOrDefault("templateinfolists", null) as ObservableCollection<TemplateInfo>
            };
        }
    }
}
