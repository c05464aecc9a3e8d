/*
 * Represents one activation code as stored and exchanged in text form, with typed views layered
 * over those strings. The string properties carry the raw type, status, user and time values and
 * are bound to response fields by attribute. The XmlIgnore properties translate them to enums or a
 * DateTime on read and write them back as text. Two further properties use reflection to fetch the
 * descriptive attribute on the matching enum member. ConvertQueryResponse builds an instance from
 * a key/value dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    [Serializable]
    [XmlRoot("activelist")]
    public class ActiveCode
    {
        [MireVoResponseField("activecode", typeof(string))]
        public string CodeString { get; set; }

        [MireVoResponseField("codetype", typeof(string))]
        public string CodeTypeString { get; set; }

        [XmlIgnore]
        public ActiveCodeType CodeType
        {
            get
            {
                ActiveCodeType type = ActiveCodeType.UNKNOWN;
                // Only "1" and "2" are recognised, without trimming, so " 1" or null reads as
                // UNKNOWN.
                switch (CodeTypeString)
                {
                    case "1":
                        type = ActiveCodeType.SALE;
                        break;
                    case "2":
                        type = ActiveCodeType.SUPPLIY;
                        break;
                    default:
                        break;
                }
                return type;
            }
            set
            {
                // Writes the enum's underlying number as text, so a value set here reads back as
                // the same member only if that number is one the getter maps.
                CodeTypeString = ((int)value).ToString();
            }
        }

        [MireVoResponseField("codestatus", typeof(string), AllowNull = true)]
        public string CodeStatusString { get; set; }

        [XmlIgnore]
        public ActiveCodeStatus CodeStatus
        {
            get
            {
                ActiveCodeStatus status = ActiveCodeStatus.UNKNOWN;
                // Null is allowed and surrounding whitespace is trimmed. Only "0" (FRESH) and "1"
                // (USED) are recognised; everything else is UNKNOWN.
                switch (CodeStatusString == null ? null : CodeStatusString.Trim())
                {
                    case "0":
                        status = ActiveCodeStatus.FRESH;
                        break;
                    case "1":
                        status = ActiveCodeStatus.USED;
                        break;
                    default:
                        break;
                }
                return status;
            }
            set
            {
                // Stores the enum's underlying number as text; the getter maps back only "0" and
                // "1".
                CodeStatusString = ((int)value).ToString();
            }
        }

        [MireVoResponseField("usemember", typeof(string), AllowNull = true)]
        public string ActiveUser { get; set; }

        [MireVoResponseField("usetime", typeof(string), AllowNull = true)]
        public string ActiveDateString { get; set; }

        [XmlIgnore]
        public DateTime ActiveDate
        {
            get
            {
                DateTime dt;
                // Parsing uses the current culture; null, empty or unparseable text yields
                // DateTime.MinValue instead of throwing.
                return DateTime.TryParse(ActiveDateString, out dt) ? dt : DateTime.MinValue;
            }
            set
            {
                // A fixed 24-hour pattern, e.g. 2:05 pm on day 3 of month 4 becomes "...-04-03
                // 14:05:00", which TryParse above reads back.
                ActiveDateString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        [XmlIgnore]
        public ActiveCodeTypeAttribute CodeTypeInfo
        {
            get
            {
                // Type.GetFields also returns the enum's instance value field. For that field
                // GetValue gives the underlying number, which never equals the enum, so only named
                // members can match. For static members the instance argument is ignored.
                Type type = CodeType.GetType();
                foreach (var field in type.GetFields())
                {
                    // The first member whose value equals the current type is used; if two members
                    // share a value, the one listed first wins.
                    if (field.GetValue(CodeType).Equals(CodeType))
                    {
                        foreach (var attribute in Attribute.GetCustomAttributes(field))
                        {
                            if (attribute is ActiveCodeTypeAttribute)
                            {
                                return attribute as ActiveCodeTypeAttribute;
                            }
                        }
                    }
                }
                // Null when the matching member carries no ActiveCodeTypeAttribute.
                return null;
            }
        }

        [XmlIgnore]
        public ActiveCodeStatusAttribute CodeStatusInfo
        {
            get
            {
                Type type = CodeStatus.GetType();
                foreach (var field in type.GetFields())
                {
                    // Same lookup as CodeTypeInfo, applied to the status enum; an UNKNOWN status
                    // returns whatever attribute that member carries, or null.
                    if (field.GetValue(CodeStatus).Equals(CodeStatus))
                    {
                        foreach (var attribute in Attribute.GetCustomAttributes(field))
                        {
                            if (attribute is ActiveCodeStatusAttribute)
                            {
                                return attribute as ActiveCodeStatusAttribute;
                            }
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Each key has a fallback: an empty string, which the typed views read as UNKNOWN or
        /// DateTime.MinValue. The fields are strings, so they go to the string properties.
        /// </summary>
        public static ActiveCode ConvertQueryResponse(IDictionary<string, object> queryResponse)
        {
            ActiveCode code = new ActiveCode()
            {
                CodeString = queryResponse.GetValueOrDefault("activecode", string.Empty) as string,
                CodeTypeString = queryResponse.GetValueOrDefault("codetype", string.Empty) as string,
                CodeStatusString = queryResponse.GetValueOrDefault("codestatus", string.Empty) as string,
                ActiveUser = queryResponse.GetValueOrDefault("usemember", string.Empty) as string,
                ActiveDateString = queryResponse.GetValueOrDefault("usetime", string.Empty) as string
            };
            return code;
        }
    }
}
