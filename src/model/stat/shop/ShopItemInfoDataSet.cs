using System;
using System.Data;

namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop
{
    /// <summary>
    /// 店铺商品类目树与商品状态选项
    /// </summary>
    public class ShopItemInfoDataSet : DataSet
    {
        public ShopItemInfoDataSet()
        {
            DataSetName = "ShopItemInfoDataSet";
            // Tables are added before the relations below, which need both of their columns inside
            // this set.
            Tables.Add(ShopItemLevel = new ShopItemLevelDataTable());
            Tables.Add(ShopItemLevelOne = new ShopItemLevelOneDataTable());
            Tables.Add(ShopItemLevelTwo = new ShopItemLevelTwoDataTable());
            Tables.Add(ShopItemLevelThree = new ShopItemLevelThreeDataTable());
            Tables.Add(ShopItemShelves = new ShopItemShelvesDataTable());
            Tables.Add(ShopItemExamine = new ShopItemExamineDataTable());
            Tables.Add(UndercarriageReason = new UndercarriageReasonDataTable());
            Tables.Add(TOPItemStatus = new TOPItemStatusDataTable());
            // 每个类目都会加入编号-1的占位行，编号不唯一，所以关系不建约束
            Relations.Add("ShopItemLevelShopItemLevelOne", ShopItemLevel.Columns["cid"], ShopItemLevelOne.Columns["Pcid"], false);
            // Without constraints, orphan Pid values are also accepted, and GetChildRows still
            // matches parent and child rows by value.
            Relations.Add("ShopItemLevelOneShopItemLevelTwo", ShopItemLevelOne.Columns["cid"], ShopItemLevelTwo.Columns["Pid"], false);
            Relations.Add("ShopItemLevelTwoShopItemLevelThree", ShopItemLevelTwo.Columns["cid"], ShopItemLevelThree.Columns["Pid"], false);
        }

        public ShopItemLevelDataTable ShopItemLevel { get; private set; }

        public ShopItemLevelOneDataTable ShopItemLevelOne { get; private set; }

        public ShopItemLevelTwoDataTable ShopItemLevelTwo { get; private set; }

        public ShopItemLevelThreeDataTable ShopItemLevelThree { get; private set; }

        public ShopItemShelvesDataTable ShopItemShelves { get; private set; }

        public ShopItemExamineDataTable ShopItemExamine { get; private set; }

        public UndercarriageReasonDataTable UndercarriageReason { get; private set; }

        public TOPItemStatusDataTable TOPItemStatus { get; private set; }

        /// <summary>
        /// 列按给出的名称与类型依次加入的表
        /// </summary>
        public abstract class ShopItemDataTable : DataTable
        {
            /// <summary>
            /// columns alternates name and type, so ("cid", typeof(int), "name", typeof(string))
            /// adds two columns. An odd count throws IndexOutOfRangeException and a misplaced item
            /// throws InvalidCastException. This runs before the subclass constructor, and rows
            /// stay plain DataRow.
            /// </summary>
            protected ShopItemDataTable(string tableName, params object[] columns) : base(tableName)
            {
                for (int i = 0; i < columns.Length; i += 2)
                {
                    Columns.Add((string)columns[i], (Type)columns[i + 1]);
                }
            }
        }

        public class ShopItemLevelDataTable : ShopItemDataTable
        {
            public ShopItemLevelDataTable() : base("ShopItemLevel", "cid", typeof(int), "name", typeof(string)) { }

            /// <summary>
            /// Rows.Add maps values by position, so every Add...Row helper must follow its table's
            /// column list.
            /// </summary>
            public DataRow AddShopItemLevelRow(int cid, string name) { return Rows.Add(cid, name); }
        }

        public class ShopItemLevelOneDataTable : ShopItemDataTable
        {
            public ShopItemLevelOneDataTable() : base("ShopItemLevelOne", "cid", typeof(int), "name", typeof(string), "desc", typeof(string), "Pcid", typeof(int)) { }

            /// <summary>
            /// Level one names its parent column Pcid while the deeper levels use Pid, and the
            /// relations above refer to these exact names. The parent's cid value is copied, not
            /// the row itself.
            /// </summary>
            public DataRow AddShopItemLevelOneRow(int cid, string name, string desc, DataRow parentShopItemLevelRow) { return Rows.Add(cid, name, desc, parentShopItemLevelRow["cid"]); }
        }

        public class ShopItemLevelTwoDataTable : ShopItemDataTable
        {
            public ShopItemLevelTwoDataTable() : base("ShopItemLevelTwo", "cid", typeof(int), "name", typeof(string), "desc", typeof(string), "Pid", typeof(int)) { }

            public DataRow AddShopItemLevelTwoRow(int cid, string name, string desc, DataRow parentShopItemLevelOneRow) { return Rows.Add(cid, name, desc, parentShopItemLevelOneRow["cid"]); }
        }

        public class ShopItemLevelThreeDataTable : ShopItemDataTable
        {
            public ShopItemLevelThreeDataTable() : base("ShopItemLevelThree", "cid", typeof(int), "name", typeof(string), "desc", typeof(string), "Pid", typeof(int)) { }

            public DataRow AddShopItemLevelThreeRow(int cid, string name, string desc, DataRow parentShopItemLevelTwoRow) { return Rows.Add(cid, name, desc, parentShopItemLevelTwoRow["cid"]); }
        }

        public class ShopItemShelvesDataTable : ShopItemDataTable
        {
            public ShopItemShelvesDataTable() : base("ShopItemShelves", "ID", typeof(int), "Name", typeof(string)) { }

            /// <summary>
            /// The option tables have no key, so the same ID can be added twice.
            /// </summary>
            public void AddShopItemShelvesRow(int id, string name) { Rows.Add(id, name); }
        }

        public class ShopItemExamineDataTable : ShopItemDataTable
        {
            public ShopItemExamineDataTable() : base("ShopItemExamine", "ID", typeof(int), "Name", typeof(string)) { }

            public void AddShopItemExamineRow(int id, string name) { Rows.Add(id, name); }
        }

        public class UndercarriageReasonDataTable : ShopItemDataTable
        {
            public UndercarriageReasonDataTable() : base("UndercarriageReason", "ID", typeof(int), "Name", typeof(string)) { }

            public void AddUndercarriageReasonRow(int id, string name) { Rows.Add(id, name); }
        }

        public class TOPItemStatusDataTable : ShopItemDataTable
        {
            /// <summary>
            /// This table has no int ID; its rows carry a text Name plus an IsDefault flag.
            /// </summary>
            public TOPItemStatusDataTable() : base("TOPItemStatus", "Name", typeof(string), "Description", typeof(string), "IsDefault", typeof(bool)) { }

            public void AddTOPItemStatusRow(string name, string description, bool isDefault) { Rows.Add(name, description, isDefault); }
        }
    }
}
