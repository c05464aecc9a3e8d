// Stand-in for the outside contract library FennoNex.Material.DomainModule: the domain types the remote service
// answers with, with the members the service layer reads.
namespace FennoNex.Material.DomainModule
{
    public class UserInfo
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string Token { get; set; }
        public int UserLevel { get; set; }
        public string TaobaoName { get; set; }
        public string PaipaiName { get; set; }
        public int Jytuserid { get; set; }
        public int Issign { get; set; }
    }

    public class VersionSwitchQuestionInfo
    {
    }

    public class ActivateInfo
    {
    }
}
