using System;
using System.Data;

namespace cn.fennonex.desktop.fenxiao.service.model.stat
{
    /// <summary>
    /// 运费模板可选的省、市及邮编
    /// </summary>
    public class TemplateAreaDataSet : DataSet
    {
        public TemplateAreaDataSet()
        {
            DataSetName = "TemplateAreaDataSet";
            Tables.Add(Provinces = new ProvincesDataTable());
            Tables.Add(Cities = new CitiesDataTable());
            // Unlike the shop category relations, this one builds constraints: Provinces.AreaID
            // must be unique and each city Pid must name an existing province.
            Relations.Add("ProvincesCities", Provinces.Columns["AreaID"], Cities.Columns["Pid"]);
        }

        public ProvincesDataTable Provinces { get; private set; }

        public CitiesDataTable Cities { get; private set; }

        public class ProvincesDataTable : DataTable
        {
            public ProvincesDataTable() : base("Provinces")
            {
                Columns.Add("AreaID", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Zip", typeof(string));
            }

            public ProvincesRow AddProvincesRow(string areaID, string name, string zip)
            {
                // Values go in column order AreaID, Name, Zip, and the cast relies on the row-type
                // overrides below.
                return (ProvincesRow)Rows.Add(areaID, name, zip);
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
                Columns.Add("Zip", typeof(string));
                Columns.Add("Pid", typeof(string));
            }

            public DataRow AddCitiesRow(string areaID, string name, string zip, ProvincesRow parentProvincesRow)
            {
                // Only the parent's AreaID is copied, not its Zip, so a city keeps its own postal
                // code.
                return Rows.Add(areaID, name, zip, parentProvincesRow["AreaID"]);
            }
        }
    }
}
