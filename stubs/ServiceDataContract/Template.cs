// Stand-in for the outside contract library FennoNex.Material.ServiceDataContract.Template: the freight-template
// request and response, with the members the service layer sets.
namespace FennoNex.Material.ServiceDataContract.Template
{
    public class QueryTemplateByIdRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }

    public class QueryTemplateByIdResponse
    {
    }
}
