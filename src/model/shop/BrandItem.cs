/*
 * Holds one brand entry of a shop list, with company, image and user name strings. Each field is
 * mapped from a response field of the same lower-case name and URL-decoded as NeedUrlDecode
 * requests. XmlRoot names the element shoplist for XML serialization.
 */
using FennoNex.Common.SOA;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
    /// <summary>
    /// Serializable and XmlRoot let the item be handled both as a response list item and as XML.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName="shoplist")]
    public class BrandItem : IMireVoResponseListFieldItem
    {
        /// <summary>
        /// 公司名称
        /// </summary>
        [MireVoResponseField("company", typeof(string), NeedUrlDecode = true)]
        public string Company
        {
            get;
            set;
        }

        /// <summary>
	    /// 品牌url路径
	    /// </summary>
        [MireVoResponseField("image", typeof(string), NeedUrlDecode = true)]
        public string Image
        {
            get;
            set;
        }

        /// <summary>
        /// Maps the username response field and is URL-decoded like the other two.
        /// </summary>
        [MireVoResponseField("username", typeof(string), NeedUrlDecode = true)]
        public string UserName
        {
            get;
            set;
        }
    }
}
