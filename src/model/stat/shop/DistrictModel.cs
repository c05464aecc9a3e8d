/*
 * Carries one area's id, name and zip code as settable strings, built either empty or from three
 * values assigned in order.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop
{
    /// <summary>
    /// 地区有效订单统计
    /// </summary>
    public class DistrictModel
    {
        /// <summary>
        /// 地区Id
        /// </summary>
        public string AreaId { get; set; }

        /// <summary>
        /// 地区名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// zip码
        /// </summary>
        public string Zip { get; set; }

        public DistrictModel() {}

        /// <summary>
        /// The values are stored as given, with no null or format check.
        /// </summary>
        public DistrictModel(string areaId, string name, string zip) 
        {
            this.AreaId = areaId;
            this.Name = name;
            this.Zip = zip;
        }
    }
}
