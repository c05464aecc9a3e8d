namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    //
    // 摘要:
    //     软件服务块
    [BusinessBlock(Name = "SOFT", UserLevel = model.user.UserLevel.LOGON, Description = "软件业务块")]
    public class SoftBlock : BusinessBlock
    {
    }
}
