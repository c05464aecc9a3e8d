// Stand-in for the outside contract library FennoNex.Material.ServiceDataContract.Message: the user's message list.
namespace FennoNex.Material.ServiceDataContract.Message
{
    public class GetUserMessageListRequest
    {
    }

    public class GetUserMessageListResponse
    {
    }
}
