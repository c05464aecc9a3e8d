/*
 * Holds the signed-in client's session state (user record, token, numeric level, ID and name) and
 * turns it into a UserLevel flag set and a role label. Only code in the same assembly can
 * construct it or set its properties. UserLevel is recomputed on every read from the current
 * property values, and UserTypeString reads UserLevel again each time, so both follow the latest
 * assignments.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.DomainModule;

namespace cn.fennonex.desktop.fenxiao.service.model
{
    /// <summary>
    /// 缓存的客户端状态信息<br/>
    /// 存储客户端信息
    /// </summary>
    public class Context
    {

        #region constructor
        internal Context()
        {
        }
        #endregion

        #region public property 
        /// <summary>
        /// 当前的用户信息
        /// </summary>
        public UserInfo User { get; internal set; }


        /// <summary>
        /// 口令
        /// </summary>
        public string Token { get; internal set; }
        /// <summary>
        /// 用户级别
        /// 0普通用户  1体验用户 2分销版 3供货版
        /// </summary>
        public int UserLevelInt { get; internal set; }
        public string UserId { get; internal set; }
        public string UserName { get; internal set; }
        /// <summary>
        /// 根据当前登录角色类型获取相应权限
        /// </summary>
        public UserLevel UserLevel
        {
            get
            {
                // Flags are combined with |=, so one user can carry several at once. For example,
                // Token "t", UserLevelInt 2 and a User with a non-empty TaobaoName, an empty
                // PaipaiName, Jytuserid 0 and Issign 1 yield NORMAL | LOGON | SALE | TAOBAO |
                // SIGN.
                UserLevel level = UserLevel.NORMAL;

                #region get login
                if (!string.IsNullOrEmpty(this.Token))
                {
                    level |= UserLevel.LOGON;
                }
                #endregion

                #region get roletype
                // Only 1, 2 and 3 add a role flag; 0 and any other value leave the role bits
                // unset.
                switch (this.UserLevelInt)
                {
                    #region 体验会员
                    case 1:
                        level |= UserLevel.TRIAL;
                        break;
                    #endregion
                    #region 分销会员
                    case 2:
                        level |= UserLevel.SALE;
                        break;
                    #endregion
                    #region 供货会员
                    case 3:
                        level |= UserLevel.SUPPLY;
                        break;
                        #endregion
                }
                #endregion

                // The platform and signing flags are added only when a user record is present.
                if (null != this.User)
                {
                    if (!this.User.TaobaoName.Equals(string.Empty))
                    {
                        level |= UserLevel.TAOBAO;
                    }
                    if (!this.User.PaipaiName.Equals(string.Empty))
                    {
                        level |= UserLevel.PAIPAI;
                    }
                    if (this.User.Jytuserid != 0)
                    {
                        level |= UserLevel.JYT;
                    }
                    if (this.User.Issign == 1)
                    {
                        level |= UserLevel.SIGN;
                    }
                }
                return level;
            }
        }
        #region 检查用户角色
        public string UserTypeString
        {
            get
            {
                #region 当前用户角色  普通/供应/分销
                // Roles are checked from highest to lowest, so a level with both SUPPLY and SALE
                // reports 供应, and a level with none of the three role flags reports 游客.
                if ((this.UserLevel & UserLevel.SUPPLY) != 0)
                {
                    return "供应";
                }
                else if ((this.UserLevel & UserLevel.SALE) != 0)
                {
                    return "分销";
                }
                else if ((this.UserLevel & UserLevel.TRIAL) != 0)
                {
                    return "体验";
                }
                else
                {
                    return "游客";
                }
                #endregion
            }
        }
        #endregion
        #endregion
    }
}
