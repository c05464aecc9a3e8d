/*
 * Holds one SKU entry of a response list. Count and sku_inprice are kept as raw text, with typed
 * int and double properties computed from that text. The typed setters write back into the string
 * properties, and the typed forms are XmlIgnore, so only the strings take part in XML
 * serialization. ConvertQueryResponse builds an item from a response field dictionary through
 * those typed setters.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
    using cn.fennonex.desktop.fenxiao.service.protocol.response;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    [Serializable, XmlRoot(ElementName="skulist")]
    public class SkuItem : IMireVoResponseListFieldItem
    {
        [MireVoResponseField("sku_id", typeof(string), IgnoreDebugWriteLine=false)]
        public string Sku_id { get; set; }

        [MireVoResponseField("sku_featureid", typeof(string), IgnoreDebugWriteLine=false)]
        public string SkuFeatureid { get; set; }

        [MireVoResponseField("sku_propnames", typeof(string), IgnoreDebugWriteLine=false, NeedUrlDecode=true)]
        public string SkuPropnames { get; set; }

        /// <summary>
        /// This holds the raw sku_num text that SkuNum reads and writes. SkipOutput and AllowNull
        /// are set on this form only.
        /// </summary>
        [MireVoResponseField("sku_num", typeof(string), IgnoreDebugWriteLine = false, SkipOutput=true, AllowNull=true)]
        public string SkuNumString { get; set; }

        [MireVoResponseField("sku_num", typeof(string), IgnoreDebugWriteLine = false)]
        [XmlIgnore]
        public int SkuNum
        {
            get
            {
                int result = 0;
                // Null or unparseable text gives 0. For example, "12" gives 12, but "12.0" gives 0
                // because int.TryParse accepts no decimal point by default.
                return (int.TryParse(SkuNumString, out result) ? result : 0);
            }
            set
            {
                SkuNumString = value.ToString();
            }
        }

        [MireVoResponseField("sku_inprice", typeof(string), IgnoreDebugWriteLine = false, SkipOutput = true, AllowNull = true)]
        public string SkuInpriceString { get; set; }

        [XmlIgnore]
        [MireVoResponseField("sku_inprice", typeof(double), IgnoreDebugWriteLine=false)]
        public double SkuInprice
        {
            get
            {
                double result = 0.0;
                return (double.TryParse(this.SkuInpriceString, out result) ? result : 0.0);
            }
            set
            {
                // The setter keeps two decimals, so setting 3.14159 stores "3.14" and the getter
                // then returns 3.14. Parsing and formatting both use the current culture.
                SkuInpriceString = value.ToString("0.00");
            }
        }

        /// <summary>
        /// Missing keys fall back to empty string, 0 and 0.0. sku_num and sku_inprice go through
        /// Convert, so a number of any type or its text, e.g. "7", is read.
        /// </summary>
        public static SkuItem ConvertQueryResponse(IDictionary<string, object> responseFields)
        {
            // SkuNum and SkuInprice go through their setters, so the item holds only their string
            // forms. A present but non-string value under one of the three text keys becomes null
            // through as. Text that Convert cannot parse throws FormatException.
            return new SkuItem { 
                Sku_id = responseFields.GetValueOrDefault<string, object>(MireVoResponseStruct.Models.Feilds.SkuItem.Sku_idStruct.Name, string.Empty) as string,
                SkuFeatureid = responseFields.GetValueOrDefault<string, object>(MireVoResponseStruct.Models.Feilds.SkuItem.SkuFeatureidStruct.Name, string.Empty) as string,
                SkuPropnames = responseFields.GetValueOrDefault<string, object>(MireVoResponseStruct.Models.Feilds.SkuItem.SkuPropnamesStruct.Name, string.Empty) as string,
                SkuNum = Convert.ToInt32(responseFields.GetValueOrDefault<string, object>(MireVoResponseStruct.Models.Feilds.SkuItem.SkuNumStruct.Name, 0)),
                SkuInprice = Convert.ToDouble(responseFields.GetValueOrDefault<string, object>(MireVoResponseStruct.Models.Feilds.SkuItem.SkuInpriceStruct.Name, 0.0))
            };
        }

    }
}
