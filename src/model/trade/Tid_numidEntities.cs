/*
 * Maps one entry of an orderlist response to properties through MireVoResponseField attributes
 * that pair each wire key with a property, allowing null values. ConvertQueryResponse builds an
 * instance from a raw field dictionary instead, reading four of the keys.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System;
using System.Collections.Generic;

namespace cn.fennonex.desktop.fenxiao.service.model.trade
{
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "orderlist")]
    public class Tid_numidEntities : IMireVoResponseListFieldItem   
    {
        [MireVoResponseField("tid", typeof(string), AllowNull = true)]
        public string Tid { get; set; }

        /// <summary>
        /// The property name differs from its wire key: Waresid is filled from "iswares".
        /// </summary>
        [MireVoResponseField("iswares", typeof(string), AllowNull = true)]
        public string Waresid { get; set; }

        /// <summary>
        /// Likewise JpayOrderid is filled from the "isordered" key.
        /// </summary>
        [MireVoResponseField("isordered", typeof(string), AllowNull = true)]
        public string JpayOrderid { get; set; }

        [MireVoResponseField("orderstatus", typeof(string), AllowNull = true)]
        public string JpayOrderStatus { get; set; }

        [MireVoResponseField("OrderId", typeof(string), AllowNull = true)]
        public string OrderId { get; set; }

        [MireVoResponseField("WaresId", typeof(string), AllowNull = true)]
        public string WaresId { get; set; }


        /// <summary>
        /// Only Tid, Waresid, JpayOrderid and JpayOrderStatus are filled; OrderId and WaresId stay
        /// null. Each lookup passes string.Empty as its default, and the as string cast turns any
        /// non-string value into null, so a numeric "tid" gives a null Tid.
        /// </summary>
        public static Tid_numidEntities ConvertQueryResponse(IDictionary<string, object> responseFields)
        {
            return new Tid_numidEntities()
            {
                Tid = responseFields.GetValueOrDefault("tid", string.Empty) as string,
                Waresid = responseFields.GetValueOrDefault("iswares", string.Empty) as string,
                JpayOrderid = responseFields.GetValueOrDefault("isordered", string.Empty) as string,
                JpayOrderStatus = responseFields.GetValueOrDefault("orderstatus", string.Empty) as string
            };
        }
    }
}
