// Stand-in for the response classes of the Taobao open platform SDK (Top.Api.Response) that the library reads.
using System.Collections.Generic;
using Top.Api.Domain;

namespace Top.Api.Response
{
    public class TradeFullinfoGetResponse : TopResponse
    {
        public Trade Trade { get; set; }
    }

    public class LogisticsOnlineSendResponse : TopResponse
    {
        public Shipping Shipping { get; set; }
    }

    public class LogisticsAddressSearchResponse : TopResponse
    {
        public List<AddressResult> Addresses { get; set; }
    }

    public class LogisticsAddressAddResponse : TopResponse
    {
    }
}
