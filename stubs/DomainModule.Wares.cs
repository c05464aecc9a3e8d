// Stand-in for the outside contract library FennoNex.Material.DomainModule.Wares: the wares and distribution
// records the remote service exchanges, with the members the service layer reads.
namespace FennoNex.Material.DomainModule.Wares
{
    public class WaresWithTemplateInfo
    {
    }

    public class ApplyForDistributionInfo
    {
    }

    public class DistributionWaresCallBackInfo
    {
    }

    public class DistributionDetailInfo
    {
        public int RecordCount { get; set; }
    }
}
