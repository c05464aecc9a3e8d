using System;
using System.Data;

namespace cn.fennonex.desktop.fenxiao.service.model.stat.trade
{
    /// <summary>
    /// 交易状态，支付方式，退款及物流公司选项
    /// </summary>
    public class TradeItemInfoDataSet : DataSet
    {
        public TradeItemInfoDataSet()
        {
            // DataSetName names the set when it is written as XML.
            DataSetName = "TradeItemInfoDataSet";
            Tables.Add(TradeStatus = new TradeStatusDataTable());
            Tables.Add(PostWay = new PostWayDataTable());
            Tables.Add(TradeRefuseType = new TradeRefuseTypeDataTable());
            Tables.Add(TradeRefuseRecStatus = new TradeRefuseRecStatusDataTable());
            Tables.Add(TradeRefuseRetStatus = new TradeRefuseRetStatusDataTable());
            Tables.Add(TradeRefuseReason = new TradeRefuseReasonDataTable());
            // No relations or keys are defined, so the seven tables are independent lists that
            // accept duplicate rows.
            Tables.Add(LogisticsCompanyDT = new LogisticsCompanyDTDataTable());
        }

        public TradeStatusDataTable TradeStatus { get; private set; }

        public PostWayDataTable PostWay { get; private set; }

        public TradeRefuseTypeDataTable TradeRefuseType { get; private set; }

        public TradeRefuseRecStatusDataTable TradeRefuseRecStatus { get; private set; }

        public TradeRefuseRetStatusDataTable TradeRefuseRetStatus { get; private set; }

        public TradeRefuseReasonDataTable TradeRefuseReason { get; private set; }

        public LogisticsCompanyDTDataTable LogisticsCompanyDT { get; private set; }

        /// <summary>
        /// 编号与名称两列的选项表
        /// </summary>
        public abstract class OptionDataTable : DataTable
        {
            /// <summary>
            /// Columns are created id first, then name, which the Add...Row helpers rely on when
            /// passing values by position.
            /// </summary>
            protected OptionDataTable(string tableName, string idColumn, string nameColumn, Type idType) : base(tableName)
            {
                // idType sets the id column type: int for most tables and string for logistics
                // codes.
                Columns.Add(idColumn, idType);
                Columns.Add(nameColumn, typeof(string));
            }
        }

        public class TradeStatusDataTable : OptionDataTable
        {
            public TradeStatusDataTable() : base("TradeStatus", "StatusID", "StatusName", typeof(int)) { }

            public void AddTradeStatusRow(int statusID, string statusName) { Rows.Add(statusID, statusName); }
        }

        public class PostWayDataTable : OptionDataTable
        {
            public PostWayDataTable() : base("PostWay", "PostWayID", "PostWayName", typeof(int)) { }

            public void AddPostWayRow(int postWayID, string postWayName) { Rows.Add(postWayID, postWayName); }
        }

        public class TradeRefuseTypeDataTable : OptionDataTable
        {
            public TradeRefuseTypeDataTable() : base("TradeRefuseType", "ID", "Name", typeof(int)) { }

            public void AddTradeRefuseTypeRow(int id, string name) { Rows.Add(id, name); }
        }

        public class TradeRefuseRecStatusDataTable : OptionDataTable
        {
            public TradeRefuseRecStatusDataTable() : base("TradeRefuseRecStatus", "ID", "Name", typeof(int)) { }

            public void AddTradeRefuseRecStatusRow(int id, string name) { Rows.Add(id, name); }
        }

        public class TradeRefuseRetStatusDataTable : OptionDataTable
        {
            public TradeRefuseRetStatusDataTable() : base("TradeRefuseRetStatus", "ID", "Name", typeof(int)) { }

            public void AddTradeRefuseRetStatusRow(int id, string name) { Rows.Add(id, name); }
        }

        public class TradeRefuseReasonDataTable : OptionDataTable
        {
            public TradeRefuseReasonDataTable() : base("TradeRefuseReason", "ID", "Name", typeof(int)) { }

            public void AddTradeRefuseReasonRow(int id, string name) { Rows.Add(id, name); }
        }

        public class LogisticsCompanyDTDataTable : OptionDataTable
        {
            /// <summary>
            /// Logistics companies are keyed by a text Code, not a number, hence typeof(string).
            /// </summary>
            public LogisticsCompanyDTDataTable() : base("LogisticsCompanyDT", "Code", "Name", typeof(string)) { }

            public void AddLogisticsCompanyDTRow(string code, string name) { Rows.Add(code, name); }
        }
    }
}
