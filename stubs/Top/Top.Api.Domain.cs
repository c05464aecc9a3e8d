// Stand-in for the domain classes of the Taobao open platform SDK (Top.Api.Domain): only the members the library
// reads, and those the DefaultTopClient stand-in stores.
using System.Collections.Generic;

namespace Top.Api.Domain
{
    public class Trade
    {
        public string Status { get; set; }
        public List<Order> Orders { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverState { get; set; }
        public string ReceiverCity { get; set; }
        public string ReceiverDistrict { get; set; }
        public string ReceiverZip { get; set; }
        public string ReceiverAddress { get; set; }
        public string BuyerMemo { get; set; }
        public string ReceiverMobile { get; set; }
    }

    public class Order
    {
        public string Status { get; set; }
    }

    public class Shipping
    {
        public bool IsSuccess { get; set; }
    }

    public class AddressResult
    {
        public string ContactName { get; set; }
        public string Addr { get; set; }
    }

    public class User
    {
    }
}
