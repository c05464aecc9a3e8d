using System;
namespace cn.fennonex.desktop.fenxiao.service.model.user {
    /// <summary>
    /// 用户等级标识
    /// </summary>
    [Flags]
    public enum UserLevel {
        /// <summary>
        /// 普通用户
        /// </summary>
        NORMAL = 1,
        /// <summary>
        /// 登陆版
        /// </summary>
        LOGON = 2,
        /// <summary>
        /// 体验版
        /// </summary>
        TRIAL = 4,
        /// <summary>
        /// 分销版
        /// </summary>
        SALE = 8,
        /// <summary>
        /// 供应版
        /// </summary>
        SUPPLY = 16,
        /// <summary>
        /// 淘宝版
        /// </summary>
        TAOBAO = 32,
        /// <summary>
        /// 拍拍版
        /// </summary>
        PAIPAI = 64,
        /// <summary>
        /// 已签字的分销商(意向 分销)新增加
        /// </summary>
        SIGN = 128,
        /// <summary>
        /// 捷易通绑定
        /// </summary>
        JYT = 256
    }
}
