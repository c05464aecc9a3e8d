namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    /// <summary>
    /// 标记响应中列表字段的元素类型（其字符串字段由InitFields统一解码）
    /// </summary>
    public interface IMireVoResponseListFieldItem
    {
    }
}
