/*
 * Describes one print template in a templatelist response: id, URL-decoded name and source, a
 * valuation, and a nested list of TemplateInfo items. The valuation arrives as text and is also
 * exposed as an int view over that same text. After parsing, InitSpecialFields lets each nested
 * item initialise its own fields. GetStatusCode reads the numeric status as a shop status code.
 */
using cn.fennonex.desktop.fenxiao.service.model.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System;
using System.Collections.ObjectModel;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute("templatelist")]
    public class TradeTemplateGetResponse : MireVoResponse<ShopResponseStatusCode>
    {        
        [MireVoResponseField("temp_id", typeof(string))]
        public string TempId { get; set; }

        [MireVoResponseField("temp_name", typeof(string), NeedUrlDecode = true)]
        public string TempName { get; set; }

        /// <summary>
        /// The raw text of temp_valuation is kept here; SkipOutput is set on it.
        /// </summary>
        [MireVoResponseField("temp_valuation", typeof(string), SkipOutput = true)]
        public string TempValuationString { get; set; }

        /// <summary>
        /// The same wire key is declared again as an int. XmlIgnore keeps this view out of XML
        /// serialization, so only the string form is serialized.
        /// </summary>
        [MireVoResponseField("temp_valuation", typeof(int))]
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public int TempValuation 
        {
            get
            {
                int tempValuation;

                // Text that is null or not an integer yields 0; for example "12" gives 12 and
                // "abc" gives 0.
                return int.TryParse(this.TempValuationString, out tempValuation) ? tempValuation : 0;
            }
            set
            {
                // Writing stores the decimal text, so setting 7 leaves "7" in TempValuationString
                // and reading it back returns 7.
                this.TempValuationString = value.ToString();
            }        
        }

        [MireVoResponseField("temp_source", typeof(string), SkipOutput = true, NeedUrlDecode = true)]
        public string TempSource { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("templateinfolists", typeof(TemplateInfo))]
        [MireVoResponseListField("templateinfolists", false, false)]
        public ObservableCollection<TemplateInfo> TemplateInfoList { get; set; }        

        public override ShopResponseStatusCode GetStatusCode()
        {
            return (ShopResponseStatusCode)this.Status;
        }

        /// <summary>
        /// Expects TemplateInfoList to be set; with a null list the foreach throws, and with an
        /// empty list nothing happens.
        /// </summary>
        public override void InitSpecialFields()
        {
            foreach (TemplateInfo item in this.TemplateInfoList)
            {
                item.InitFields();
            }
        }
    }
}
