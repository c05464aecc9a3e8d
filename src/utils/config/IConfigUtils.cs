using System;
namespace cn.fennonex.desktop.fenxiao.service.utils.config {
    /// <summary>
    /// 配置服务接口
    /// </summary>
    public interface IConfigUtils {
        /// <summary>
        /// 基础路径
        /// </summary>
        string BASEURL { get; }
        /// <summary>
        /// 金额格式
        /// </summary>
        string MONEYFORMAT { get; }
        /// <summary>
        /// 版本
        /// </summary>
        string VERSION { get; }
        /// <summary>
        /// 是否保存
        /// </summary>
        Boolean SAVEPASSWORD { get; set; }
        /// <summary>
        /// 用户
        /// </summary>
        string ACCOUNT { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        string PASSWORD { get; set; }
        /// <summary>
        /// 自动登录
        /// </summary>
        Boolean AUTOLOGON { get; set; }
        /// <summary>
        /// 获取key
        /// </summary>
        string GETKEY { get; }
        /// <summary>
        /// 服务接口路径
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        string SERVICEURL(string key);
        /// <summary>
        /// 保存登录状态
        /// </summary>
        Boolean SAVELOGIONSTATUS { get; set; }
        /// <summary>
        /// 登录状态
        /// </summary>
        string LOGONSTATUS { get; set; }
        /// <summary>
        /// 自动处理订单时间间隔
        /// </summary>
        TimeSpan AUTOHANDLEORDERS { get; }
    }
}
