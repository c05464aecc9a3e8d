using System.Data;
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.model.stat;
using Xunit;

namespace Service.Tests
{
    [Collection("Engine")]
    public class StaticDataTests
    {
        public StaticDataTests(EngineFixture fixture)
        {
        }

        /// <summary>
        /// Returns the column's values as strings in row order, so the assertions depend on row
        /// order. DBNull values become "".
        /// </summary>
        private static string[] Column(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        /// <summary>
        /// The filter must match exactly one row, because Single throws on zero or several matches.
        /// The children come through the named DataRelation, in child-table order.
        /// </summary>
        private static string[] Children(DataTable table, string filter, string relation, string column)
        {
            return table.Select(filter).Single().GetChildRows(relation).Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void TradeItemInfoHoldsTheOptionTables()
        {
            var set = StaticFieldsFactory.TradeItemInfoInstance;

            // Compared as strings, so the check holds whether StatusID is stored as a number or as
            // text.
            Assert.Equal(new[] { "0", "1", "2", "3", "4" }, Column(set.TradeStatus, "StatusID"));
            Assert.Equal("交易成功", set.TradeStatus.Rows[4]["StatusName"]);
            Assert.Equal("分期付款", set.PostWay.Rows[3]["PostWayName"]);
            Assert.Equal(9, set.TradeRefuseType.Rows.Count);
            Assert.Equal("买家已退货", set.TradeRefuseRecStatus.Rows[1]["Name"]);
            Assert.Equal("卖家已收到退货", set.TradeRefuseRetStatus.Rows[1]["Name"]);
            Assert.Equal("试订单", set.TradeRefuseReason.Rows[8]["Name"]);
            Assert.Equal(42, set.LogisticsCompanyDT.Rows.Count);
            // One company name maps to two codes here, YD then YUNDA. A lookup by name must not
            // assume a single row.
            Assert.Equal(new[] { "YD", "YUNDA" }, set.LogisticsCompanyDT.Select("Name = '韵达快运'").Select(r => r["Code"]));
        }

        [Fact]
        public void ChinaAllCitiesLinksProvincesCitiesAndDistricts()
        {
            var set = StaticFieldsFactory.ChinaAllCitiesDataInfoInstance;

            // A "%" row comes before the real provinces, so an index into Provinces is off by one
            // from the province list.
            Assert.Equal(new[] { "%", "北京", "广东" }, Column(set.Provinces, "Name"));
            Assert.Equal(new[] { "广州市", "深圳市" }, Children(set.Provinces, "AreaID = '440000'", "ProvincesCities", "Name"));
            Assert.Equal(new[] { "东城区", "西城区" }, Children(set.Cities, "AreaID = '110100'", "CitiesDistricts", "Name"));
            // The "0" city owns a single "%" district, so the placeholder rows are linked at every
            // level.
            Assert.Equal(new[] { "%" }, Children(set.Cities, "AreaID = '0'", "CitiesDistricts", "Name"));
        }

        [Fact]
        public void ShopItemInfoBuildsTheCategoryTreeWithAPlaceholderPerCategory()
        {
            var set = StaticFieldsFactory.ShopItemInfoInstance;

            Assert.Equal(new[] { "女装/女士精品", "男装" }, Column(set.ShopItemLevel, "name"));
            // Each category's level-one rows start with a "-1" placeholder row: -1,1001 under the
            // first category, then -1,1002 under the second.
            Assert.Equal(new[] { "-1", "1001", "-1", "1002" }, Column(set.ShopItemLevelOne, "cid"));
            Assert.Equal(new[] { "0 一级类目", "男士上装" }, Children(set.ShopItemLevel, "cid = 30", "ShopItemLevelShopItemLevelOne", "name"));
            Assert.Equal(new[] { "衬衫" }, Children(set.ShopItemLevelOne, "cid = 1002", "ShopItemLevelOneShopItemLevelTwo", "name"));
            Assert.Equal(new[] { "长袖衬衫" }, Children(set.ShopItemLevelTwo, "cid = 2002", "ShopItemLevelTwoShopItemLevelThree", "name"));
            Assert.Equal(new[] { "-1", "0", "1" }, Column(set.ShopItemShelves, "ID"));
            Assert.Equal("审核中商品", set.ShopItemExamine.Rows[4]["Name"]);
            Assert.Equal("天猫店无需上架拍拍市场", set.UndercarriageReason.Rows[3]["Name"]);
            // Only the first status is the default. Boolean ToString gives "True"/"False".
            Assert.Equal(new[] { "True", "False", "False", "False", "False", "False", "False" }, Column(set.TOPItemStatus, "IsDefault"));
        }

        [Fact]
        public void ShopItemSalePropsJoinTheirCategoryAndClass()
        {
            var props = StaticFieldsFactory.ShopItemSalePropInstance;

            Assert.Equal(new[] { 1627207, 20509 }, props.Select(p => p.ID));
            Assert.Equal(new[] { "颜色分类", "尺码" }, props.Select(p => p.PropOneName));
            // The second prop has no second part and reports "" rather than null.
            Assert.Equal(new[] { "20509", "" }, props.Select(p => p.PropTwoID));
            Assert.Equal(new[] { 50000671, 50010850 }, props.Select(p => p.TOPClassID));
        }

        [Fact]
        public void ShopItemSalePropValuesJoinTheirCategoryAndProp()
        {
            var values = StaticFieldsFactory.ShopItemSalePropValueInstance;

            Assert.Equal(new[] { 28320, 28315 }, values.Select(v => v.ID));
            Assert.Equal(new[] { "白色", "M" }, values.Select(v => v.Name));
            Assert.Equal(new[] { "1627207", "20509" }, values.Select(v => v.PID));
            Assert.Equal(new[] { "颜色分类", "尺码" }, values.Select(v => v.PName));
        }

        [Fact]
        public void TemplateAreaLinksProvincesAndCitiesWithZips()
        {
            var set = StaticFieldsFactory.TemplateAreaSelectedInstance;

            Assert.Equal(new[] { "100000", "510000" }, Column(set.Provinces, "Zip"));
            Assert.Equal(new[] { "广州市", "深圳市" }, Children(set.Provinces, "AreaID = '440000'", "ProvincesCities", "Name"));
            Assert.Equal(new[] { "510000", "518000" }, Children(set.Provinces, "AreaID = '440000'", "ProvincesCities", "Zip"));
        }

        [Fact]
        public void DistrictModelsListEveryDistrict()
        {
            var districts = StaticFieldsFactory.DistrictModelInstance;

            // Districts from all cities are flattened into one list in city order, so index 3 is
            // the Shenzhen district.
            Assert.Equal(new[] { "东城区", "西城区", "越秀区", "福田区" }, districts.Select(d => d.Name));
            Assert.Equal("440304", districts[3].AreaId);
            Assert.Equal("518048", districts[3].Zip);
        }

        [Fact]
        public void ReadProvinceStartsWithThePlaceholder()
        {
            var provinces = StaticFieldsFactory.ReadProvince();

            // ReadProvince inserts a "0" placeholder row before the real provinces.
            Assert.Equal(new[] { "0", "110000", "440000" }, Column(provinces, "provinceid"));
            Assert.Equal(new[] { "--请选择--", "北京", "广东" }, Column(provinces, "province"));
        }

        [Fact]
        public void ReadCityByProvinceIdListsThatProvincesCities()
        {
            var cities = StaticFieldsFactory.ReadCityByProvinceId("440000");

            Assert.Equal(new[] { "440100", "440300" }, Column(cities, "cityid"));
            Assert.Equal(new[] { "广州市", "深圳市" }, Column(cities, "cityName"));
            // An unknown province id still returns the placeholder row instead of an empty table.
            Assert.Equal(new[] { "--请选择--" }, Column(StaticFieldsFactory.ReadCityByProvinceId("-1"), "cityName"));
        }

        [Fact]
        public void GetAreaIdByCityFindsTheCitysAreaId()
        {
            // The match accepts the short name without the 市 suffix as well as the full name. An
            // unknown city yields 0 instead of throwing.
            Assert.Equal(440100L, StaticFieldsFactory.getAreaIdByCity("广州"));
            Assert.Equal(440300L, StaticFieldsFactory.getAreaIdByCity("深圳市"));
            Assert.Equal(0L, StaticFieldsFactory.getAreaIdByCity("上海"));
        }

        [Fact]
        public void GetAttributeReadsTheEditorSetting()
        {
            // A missing attribute reads as "", not null.
            Assert.Equal("12", StaticFieldsFactory.GetAttribute("/EditorSetting/Font", "size"));
            Assert.Equal("", StaticFieldsFactory.GetAttribute("/EditorSetting/Font", "color"));
        }
    }
}
