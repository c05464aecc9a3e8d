/*
 * Shop response read from a shopinfo XML root. Its GetStatusCode casts the inherited Status to
 * ShopResponseStatusCode without checking the value.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    [Serializable]
    [XmlRoot("shopinfo")]
    public class ItemupdateResponse : MireVoResponse<ShopResponseStatusCode>
    {
        public override ShopResponseStatusCode GetStatusCode()
        {
            return (ShopResponseStatusCode)this.Status;
        }
    }
}
