using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    /// <summary>
    /// 商品业务块
    /// </summary>
    [BusinessBlock(Name = "SHOP", UserLevel = UserLevel.LOGON, Description = "商品业务块")]
    public class ShopBlock : BusinessBlock
    {
    }
}
