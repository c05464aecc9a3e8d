// Stand-in for the outside contract library FennoNex.Material.ServiceDataContract.Funds: the funds requests and
// responses the service layer sends and receives (it sets or reads none of their members).
namespace FennoNex.Material.ServiceDataContract.Funds
{
    public class AlipayOutRequest
    {
    }

    public class AlipayOutResponse
    {
    }

    public class GetFundsListRequest
    {
    }

    public class GetFundsListResponse
    {
    }

    public class RedeemRequest
    {
    }

    public class RedeemResponse
    {
    }

    public class TransferFundsRequest
    {
    }

    public class TransferFundsResponse
    {
    }
}
