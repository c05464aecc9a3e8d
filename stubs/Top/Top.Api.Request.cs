// Stand-in for the request classes of the Taobao open platform SDK (Top.Api.Request) that the library sends.
using Top.Api.Response;

namespace Top.Api.Request
{
    /// <summary>taobao.trade.fullinfo.get</summary>
    public class TradeFullinfoGetRequest : ITopRequest<TradeFullinfoGetResponse>
    {
        public string Fields { get; set; }
        public long? Tid { get; set; }
    }

    /// <summary>taobao.logistics.online.send</summary>
    public class LogisticsOnlineSendRequest : ITopRequest<LogisticsOnlineSendResponse>
    {
        public long? Tid { get; set; }
        public string CompanyCode { get; set; }
        public string OutSid { get; set; }
    }

    /// <summary>taobao.logistics.address.search</summary>
    public class LogisticsAddressSearchRequest : ITopRequest<LogisticsAddressSearchResponse>
    {
        public string Rdef { get; set; }
    }

    /// <summary>taobao.logistics.address.add</summary>
    public class LogisticsAddressAddRequest : ITopRequest<LogisticsAddressAddResponse>
    {
        public string ContactName { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Addr { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
        public string MobilePhone { get; set; }
        public string SellerCompany { get; set; }
        public string Memo { get; set; }
        public bool? GetDef { get; set; }
        public bool? CancelDef { get; set; }
    }
}
