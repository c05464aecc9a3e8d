/*
 * Holds one fund list row read from XML. The fund type code is stored as an int and the amounts
 * and add time as strings. XmlIgnore properties turn these into an enum value, its
 * FundListTypeAttribute and a DateTime on each read, with nothing cached.
 */
using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.fund
{
    [Serializable]
    [XmlRoot(ElementName = "fundlist")]
    public class FundListItem : IMireVoResponseListFieldItem
    {
        /// <summary>
        /// 资金流水号
        /// </summary>
        [XmlElement("sid", typeof(string))]
        public string Sid { get; set; }
       
        [XmlElement("fundtype", typeof(int))]
        public int FundTypeInt { get; set; }

        [XmlIgnore]
        public FundListType FundType
        {
            get
            {
                // This is a plain cast. A code with no matching enum member still yields a
                // FundListType value, just an unnamed one.
                return (FundListType)FundTypeInt;
            }
        }

        [XmlIgnore]
        public FundListTypeAttribute FundInfo
        {
            get
            {
                // Scans the enum's public fields for the one whose value equals FundType and
                // returns its first FundListTypeAttribute. An undefined code, or a member without
                // that attribute, gives null, so callers must check.
                Type type = this.FundType.GetType();
                System.Reflection.FieldInfo[] fieldinfos = type.GetFields();
                foreach (var fieldinfo in fieldinfos)
                {
                    // For the enum's instance field, the value read is the underlying integer.
                    // That integer never equals the enum value, so only named members can match.
                    if (fieldinfo.GetValue(FundType).Equals(this.FundType))
                    {
                        Attribute[] valuearrt = Attribute.GetCustomAttributes(fieldinfo);
                        foreach (var att in valuearrt)
                        {
                            if (att is FundListTypeAttribute)
                            {
                                return ((FundListTypeAttribute)(att));
                            }
                        }
                    }
                }

                return null;
            }
        }

        [XmlElement("amount", typeof(string))]
        public string Amount { get; set; }
        [XmlElement("addtime", typeof(string))]
        public string AddTimeString { get; set; }

        [XmlIgnore]
        public DateTime AddTime
        {
            get
            {
                DateTime returnTime;

                // Reads the setter's 14-digit text, or any text DateTime.TryParse reads; null or
                // unparsable text gives DateTime.MinValue rather than throwing.
                if (!DateTime.TryParseExact(AddTimeString, "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out returnTime) && !DateTime.TryParse(AddTimeString, out returnTime))
                {
                    returnTime = DateTime.MinValue;
                }
                return returnTime;
            }
            set
            {
                // Writes the 14-digit form that the getter tries first, so a value set here reads
                // back to the same second. Fractions of a second are dropped.
                this.AddTimeString = value.ToString("yyyyMMddHHmmss");
            }
        }
        [XmlElement("balance",typeof(string))]
        public string Balance { get; set; }

        /// <summary>
        /// 奖励金额		 payin
        /// </summary>
        [XmlElement("calymoney",typeof(string))]
        public string Calymoney { get; set; }
        /// <summary>
        /// 冻结金额		buy/3/0	
        /// </summary>
        [XmlElement("cfmoney", typeof(string))]
        public string Cfmoney { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [MireVoResponseField("remark", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Remark { get; set; }
    }
}
