using System;
using System.Data;

namespace cn.fennonex.desktop.fenxiao.service.model.stat
{
    /// <summary>
    /// 中国省、市、区三级地区
    /// </summary>
    public class ChinaAllCitiesDataSet : DataSet
    {
        public ChinaAllCitiesDataSet()
        {
            DataSetName = "ChinaAllCitiesDataSet";
            Tables.Add(Provinces = new ProvincesDataTable());
            Tables.Add(Cities = new CitiesDataTable());
            Tables.Add(Districts = new DistrictsDataTable());
            // Relations can only join tables already in this set, so they follow the Tables.Add
            // calls. With default constraints, AreaID becomes unique in the parent table and each
            // non-null Pid must match an existing parent AreaID.
            Relations.Add("ProvincesCities", Provinces.Columns["AreaID"], Cities.Columns["Pid"]);
            Relations.Add("CitiesDistricts", Cities.Columns["AreaID"], Districts.Columns["Pid"]);
        }

        public ProvincesDataTable Provinces { get; private set; }

        public CitiesDataTable Cities { get; private set; }

        public DistrictsDataTable Districts { get; private set; }

        public class ProvincesDataTable : DataTable
        {
            public ProvincesDataTable() : base("Provinces")
            {
                Columns.Add("AreaID", typeof(string));
                Columns.Add("Name", typeof(string));
            }

            public ProvincesRow AddProvincesRow(string areaID, string name)
            {
                // The cast holds because the two overrides below make this table build
                // ProvincesRow objects. A duplicate AreaID throws ConstraintException.
                return (ProvincesRow)Rows.Add(areaID, name);
            }

            protected override Type GetRowType() { return typeof(ProvincesRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ProvincesRow(builder); }
        }

        public class ProvincesRow : DataRow
        {
            internal ProvincesRow(DataRowBuilder builder) : base(builder) { }
        }

        public class CitiesDataTable : DataTable
        {
            public CitiesDataTable() : base("Cities")
            {
                Columns.Add("AreaID", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Pid", typeof(string));
            }

            public DataRow AddCitiesRow(string areaID, string name, ProvincesRow parentProvincesRow)
            {
                // Only the parent's AreaID value is copied into Pid, and the foreign key then
                // requires that value to exist in Provinces.
                return Rows.Add(areaID, name, parentProvincesRow["AreaID"]);
            }
        }

        public class DistrictsDataTable : DataTable
        {
            public DistrictsDataTable() : base("Districts")
            {
                Columns.Add("AreaID", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Pid", typeof(string));
            }

            public DataRow AddDistrictsRow(string areaID, string name, DataRow parentCitiesRow)
            {
                return Rows.Add(areaID, name, parentCitiesRow["AreaID"]);
            }
        }
    }
}
