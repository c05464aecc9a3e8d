namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    /// <summary>
    /// Registered as FUNDS; usable only with a user at LOGON level.
    /// </summary>
    [BusinessBlockAttribute(Name = "FUNDS", Description = "资金业务块", UserLevel = cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.LOGON)]
    public class FundsBlock : BusinessBlock
    {
        public FundsBlock()
        {
        }

   
    }
}
