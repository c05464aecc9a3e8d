using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.business.module.trade;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    /// <summary>
    /// 交易相关
    /// </summary>
    [BusinessBlockAttribute(Name = "TRADE", UserLevel = UserLevel.NORMAL, Description = "交易业务块")]
    public class TradeBlock : BusinessBlock
    {
    }
}
