/*
 * XML shop response with root element shopinfo. It holds a list of TemplateItem entries under
 * templatelists/templatelist and a total count. The count is serialized as text in
 * TotalResultsString, while TotalResults gives an int view of that same text. InitSpecialFields
 * lets each item set up its own fields.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.request.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    [XmlRoot("shopinfo")]
    [Serializable]
    public class TemplateListResponse : MireVoResponse<ShopResponseStatusCode>
    {

        #region 响应字段及属性

        /// <summary>
        /// 模版列表
        /// </summary>
        [MireVoResponseListField("templatelists", false, false)]
        [XmlArrayItem("templatelist", typeof(TemplateItem))]
        public System.Collections.ObjectModel.ObservableCollection<TemplateItem> TemplateList
        {
            get;
            set;
        }

        /// <summary>
        /// 总结果数
        /// </summary>
        [MireVoResponseField("total_results", typeof(string), false, false, "", false, false, false, SkipOutput = true, AllowNull = true)]
        public string TotalResultsString
        {
            // This string is the serialized form of total_results. AllowNull lets the element be
            // absent, and SkipOutput keeps it out of output.
            get;
            set;
        }

        /// <summary>
        /// 总结果数
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("total_results", typeof(int), false, false, "", false, false, false)]
        public int TotalResults
        {
            get
            {
                int totalResults;
                // Text that is null, empty, non-numeric or outside the int range reads as 0. For
                // example, "25" gives 25 and "abc" gives 0.
                return int.TryParse(TotalResultsString, out totalResults) ? totalResults : 0;

            }
            set
            {
                // Writing the int updates the serialized string, so setting 12 stores "12".
                TotalResultsString = value.ToString();
            }
        }

        #endregion

        #region 响应类所需的覆盖方法


        /// <summary>
        /// 取状态码
        /// </summary>
        /// <returns></returns>
        public override ShopResponseStatusCode GetStatusCode()
        {
            return (ShopResponseStatusCode)Status;
        }

        /// <summary>
        /// 继承该属性以初始化属于接口级别的全局特定的属性
        /// </summary>
        public override void InitSpecialFields()
        {
            // An empty list does nothing. A null TemplateList makes the foreach throw
            // NullReferenceException.
            foreach (TemplateItem item in TemplateList)
            {
                item.InitFields();
            }
        }

        #endregion

    }
}
