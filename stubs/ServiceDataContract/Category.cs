// Stand-in for the outside contract library FennoNex.Material.ServiceDataContract.Category: the search of wares by
// category type, with the members the service layer sets.
namespace FennoNex.Material.ServiceDataContract.Category
{
    public class QueryWaresFullInfoListRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class QueryWaresFullInfoListResponse
    {
    }
}
