// Stand-in for the client of the Taobao open platform SDK (Top.Api): ITopClient, DefaultTopClient, ITopRequest and
// TopResponse. DefaultTopClient never touches the network: it answers each request from an in-memory store that its
// caller fills (trades by tid, the seller's addresses), and answers an unknown tid with an error response.
using System.Collections.Generic;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;

namespace Top.Api
{
    /// <summary>A platform request answered by a response of type T.</summary>
    public interface ITopRequest<T> where T : TopResponse
    {
    }

    public abstract class TopResponse
    {
        public string ErrCode { get; set; }

        public string SubErrMsg { get; set; }

        public bool IsError
        {
            get { return !string.IsNullOrEmpty(ErrCode); }
        }
    }

    public interface ITopClient
    {
        T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse;
    }

    public class DefaultTopClient : ITopClient
    {
        /// <summary>The platform's trades by tid; the caller fills it.</summary>
        public static readonly Dictionary<long, Trade> Trades = new Dictionary<long, Trade>();

        /// <summary>The seller's delivery addresses; the caller fills it, an address add appends to it.</summary>
        public static readonly List<AddressResult> Addresses = new List<AddressResult>();

        public DefaultTopClient(string serverUrl, string appKey, string appSecret)
        {
        }

        public T Execute<T>(ITopRequest<T> request, string session) where T : TopResponse
        {
            lock (Trades)
            {
                return (T)Answer(request);
            }
        }

        private static TopResponse Answer(object request)
        {
            var fullinfo = request as TradeFullinfoGetRequest;
            if (fullinfo != null)
            {
                Trade trade;
                return Trades.TryGetValue(fullinfo.Tid ?? 0, out trade)
                    ? new TradeFullinfoGetResponse { Trade = trade }
                    : NoTrade(new TradeFullinfoGetResponse(), fullinfo.Tid);
            }
            var send = request as LogisticsOnlineSendRequest;
            if (send != null)
            {
                return Trades.ContainsKey(send.Tid ?? 0)
                    ? new LogisticsOnlineSendResponse { Shipping = new Shipping { IsSuccess = true } }
                    : NoTrade(new LogisticsOnlineSendResponse(), send.Tid);
            }
            if (request is LogisticsAddressSearchRequest)
            {
                return new LogisticsAddressSearchResponse { Addresses = new List<AddressResult>(Addresses) };
            }
            var add = (LogisticsAddressAddRequest)request;
            Addresses.Add(new AddressResult { ContactName = add.ContactName, Addr = add.Addr });
            return new LogisticsAddressAddResponse();
        }

        private static TopResponse NoTrade(TopResponse response, long? tid)
        {
            response.ErrCode = "15";
            response.SubErrMsg = "交易不存在: " + tid;
            return response;
        }
    }
}
