/*
 * Holds one property value of a shop item for display or selection: a numeric ID and a name, the
 * text identifiers VID and PID, a property name and a selection flag.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop
{
    /// <summary>
    /// 商品的基础属性
    /// </summary>
    public class ShopItemSalePropValueModel
    {
        public ShopItemSalePropValueModel()
        {
        }

        public ShopItemSalePropValueModel(int id, string name, string vID, string pID, string pName)
        {
            ID = id;
            Name = name;
            VID = vID;
            PID = pID;
            PName = pName;
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public string VID { get; set; }

        public string PID { get; set; }

        public string PName { get; set; }

        /// <summary>
        /// Not set by either constructor, so it starts false.
        /// </summary>
        public bool IsSelected { get; set; }
    }
}
