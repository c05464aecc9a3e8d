/*
 * Holds one chosen sale-property combination for a shop item: its SKU id, up to three property
 * values with matching Vid, Pid and PName entries, an InPrice and a Num. Objects are either built
 * empty and filled through the setters, or filled at once by the full constructor, which copies
 * each argument into the property of the same name.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.stat.shop {
    /// <summary>
    /// 商品已选销售属性（规格）组合。
    /// </summary>
    public class ShopItemSelectedSalePropValueModel {
        public string SkuId {
            get;
            set;
        }
        /// <summary>
        /// The One, Two and Three suffixes line up across SaleProp, Vid, Pid and PName, so the same
        /// suffix on each describes the same property slot.
        /// </summary>
        public string SalePropOne {
            get;
            set;
        }
        public string SalePropTwo {
            get;
            set;
        }
        public string SalePropThree {
            get;
            set;
        }
        /// <summary>
        /// InPrice is a double, so sums built from it carry binary floating-point rounding.
        /// </summary>
        public double InPrice {
            get;
            set;
        }
        public int Num {
            get;
            set;
        }
        public string VidOne {
            get;
            set;
        }
        public string VidTwo {
            get;
            set;
        }
        public string VidThree {
            get;
            set;
        }
        public string PidOne {
            get;
            set;
        }
        public string PidTwo {
            get;
            set;
        }
        public string PidThree {
            get;
            set;
        }
        public string PNameOne {
            get;
            set;
        }
        public string PNameTwo {
            get;
            set;
        }
        public string PNameThree {
            get;
            set;
        }
        /// <summary>
        /// Leaves every string null and InPrice and Num at zero, so callers must set the fields
        /// they read.
        /// </summary>
        public ShopItemSelectedSalePropValueModel() {
        }
        /// <summary>
        /// Parameters follow the order the properties are declared in; since most are strings,
        /// swapping two arguments still compiles.
        /// </summary>
        public ShopItemSelectedSalePropValueModel(string skuId, string salePropOne, string salePropTwo, string salePropThree, double inPrice, int num, string vidOne, string vidTwo, string vidThree, string pidOne, string pidTwo, string pidThree, string pNameOne, string pNameTwo, string pNameThree) {
            SkuId = skuId;
            SalePropOne = salePropOne;
            SalePropTwo = salePropTwo;
            SalePropThree = salePropThree;
            InPrice = inPrice;
            Num = num;
            VidOne = vidOne;
            VidTwo = vidTwo;
            VidThree = vidThree;
            PidOne = pidOne;
            PidTwo = pidTwo;
            PidThree = pidThree;
            PNameOne = pNameOne;
            PNameTwo = pNameTwo;
            PNameThree = pNameThree;
        }
    }
}
