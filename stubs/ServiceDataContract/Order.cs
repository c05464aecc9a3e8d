// Stand-in for the outside contract library FennoNex.Material.ServiceDataContract.Order: the order and refund
// requests and responses, with the members the service layer sets or reads.
using System.Collections.Generic;

namespace FennoNex.Material.ServiceDataContract.Order
{
    public class Ord_CouponInfo
    {
    }

    public class AddOrderRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
        public List<Ord_CouponInfo> Ord_CouponList { get; set; }
    }

    public class AddOrderResponse
    {
    }

    public class AgreeApplyRefundRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class AgreeApplyRefundResponse
    {
    }

    public class DisAgreeApplyRefundRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class DisAgreeApplyRefundResponse
    {
    }

    public class ApplyRefundRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class ApplyRefundResponse
    {
    }

    public class GetRefundInfoRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class GetRefundInfoResponse
    {
    }

    public class ReceiveAndConfirmOrderRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class ReceiveAndConfirmOrderResponse
    {
    }

    public class GetOrderInfoRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class GetOrderInfoResponse
    {
    }

    public class GetOrderListRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class GetOrderListResponse
    {
    }

    public class SendMessageRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class SendMessageResponse
    {
    }

    public class GetMessageInfoListRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class GetMessageInfoListResponse
    {
    }

    public class ReturnGoodsRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class ReturnGoodsResponse
    {
    }

    public class SendGoodsRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class SendGoodsResponse
    {
    }
}
