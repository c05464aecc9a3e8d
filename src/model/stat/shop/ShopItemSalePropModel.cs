/*
 * Holds one item's sale-property combination as plain data: up to three name and ID pairs, a
 * numeric ID, a top-level class ID and a selection flag. Each property reads and writes its own
 * private field with no checks, so null names or IDs are stored as given.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop
{
    public class ShopItemSalePropModel
    {
        public ShopItemSalePropModel() { }
        /// <summary>
        /// Sets every field except isSelected, which keeps the bool default of false; the
        /// parameterless constructor instead leaves the strings null and the ints at 0.
        /// </summary>
        public ShopItemSalePropModel(int id, string propOneName,
            string propOneID, string propTwoName, string propTwoID,
            string propThreeName, string propThreeID, int topClassID)
        {
            ID = id;
            PropOneName = propOneName;
            PropOneID = propOneID;
            PropTwoName = propTwoName;
            PropTwoID = propTwoID;
            PropThreeName = propThreeName;
            PropThreeID = propThreeID;
            TOPClassID = topClassID;
        }
        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        private string propOneName;

        public string PropOneName
        {
            get { return propOneName; }
            set { propOneName = value; }
        }
        private string propOneID;

        public string PropOneID
        {
            get { return propOneID; }
            set { propOneID = value; }
        }
        private string propTwoName;

        public string PropTwoName
        {
            get { return propTwoName; }
            set { propTwoName = value; }
        }
        private string propTwoID;

        public string PropTwoID
        {
            get { return propTwoID; }
            set { propTwoID = value; }
        }
        private string propThreeName;

        public string PropThreeName
        {
            get { return propThreeName; }
            set { propThreeName = value; }
        }
        private string propThreeID;

        public string PropThreeID
        {
            get { return propThreeID; }
            set { propThreeID = value; }
        }

        private int topClassID;

        public int TOPClassID
        {
            get { return topClassID; }
            set { topClassID = value; }
        }
        /// <summary>
        /// IsSelected is the only member the constructor does not take, so callers set it
        /// separately after building the model.
        /// </summary>
        private bool isSelected;

        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }


    }
}
