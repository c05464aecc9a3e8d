/*
 * Holds one merchant notice item mapped through MireVoResponseField attributes, with each wire
 * field kept as a string and the typed and display views derived from those strings. The derived
 * properties are marked XmlIgnore, so XML serialization under the noticelist root carries only the
 * string forms.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.soft {
    using System;
    using System.Xml.Serialization;
    using cn.fennonex.desktop.fenxiao.service.protocol.response;

    #region 商户公告

    [Serializable]
    [XmlRoot("noticelist")]
    public class Notice : IMireVoResponseListFieldItem {

        #region MireVoResponseField

        /// <summary>
        /// 序号
        /// </summary>
        [MireVoResponseField("num", typeof(string))]
        public string NumString { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [MireVoResponseField("content", typeof(string), NeedUrlDecode = true)]
        public string Content { get; set; }

        /// <summary>
        /// 链接地址
        /// </summary>
        [MireVoResponseField("urladr", typeof(string))]
        public string UrlAdr { get; set; }

        /// <summary>
        /// 是否高亮异常
        /// </summary>
        [MireVoResponseField("hlight", typeof(string))]
        public string HLightString { get; set; }

        [XmlIgnore]
        public bool HLight
        {
            get
            {
                bool b = false;
                // The comparison is case-sensitive, so "True" or a null HLightString both read as
                // false; only the literal "true", as the setter writes it, reads as true.
                if (string.Compare(HLightString, "true") == 0)
                {
                    b = true;
                }
                return b;
            }
            set
            {
                HLightString=value?"true":"false";
            }
        }

        #endregion


        /// <summary>
        /// 序号
        /// </summary>
        [XmlIgnore]
        public int Num
        {
            get
            {
                int number;
                // A missing or non-numeric NumString gives -1 instead of throwing; for example
                // "12" gives 12 and "abc" gives -1.
                return int.TryParse(NumString, out number) ? number : -1;
            }
            set
            {
                NumString = value.ToString();
            }
        }

        /// <summary>
        /// 公告（(公告内容）用于客户端显示）
        /// </summary>
        [XmlIgnore]
        public string FormatedContent
        {
            get
            {
                // Uses Num rather than NumString, so an unparsable number shows as -1 in the
                // displayed text.
                return string.Format("序号：{0}\r\n\r\n内容：\r\n\r\n{1}\r\n", this.Num, this.Content);
            }
        }

        /// <summary>
        /// 是否有链接
        /// </summary>
        [XmlIgnore]
        public bool HasUrl
        {
            get
            {
                // Only an absolute, well-formed URI counts, so a relative path such as "notice/1"
                // gives false.
                return !string.IsNullOrWhiteSpace(this.UrlAdr) && Uri.IsWellFormedUriString(this.UrlAdr, UriKind.Absolute);
            }
        }

    }

    #endregion
}
