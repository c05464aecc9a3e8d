/*
 * Keeps a per-block dictionary of business modules keyed by string, with an indexer to read or
 * replace entries, and reads the block's own BusinessBlockAttribute metadata by reflection. The
 * constructor creates an empty pool, so the indexer works right after construction. UserBlock adds
 * no logic; its attribute alone supplies name, user level and description.
 */
using System;
using System.Collections.Generic;

using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    public abstract class BusinessBlock : BusinessPart
    {
        /// <summary>
        /// 获取业务模块对象池
        /// </summary>
        public IDictionary<string, BusinessModule> ModulesPool { get; protected set; }

        /// <summary>
        /// 获取业务模块对象
        /// </summary>
        /// <param name="index">要引用的索引</param>
        /// <returns>业务模块对象</returns>
        public BusinessModule this[string index]
        {
            get
            {
                // A missing key builds an exception, reports it through OnException with this
                // block as source, then throws that same exception, so callers fail even after it
                // is reported.
                if (ModulesPool.ContainsKey(index))
                    return ModulesPool[index];
                else
                {
                    Exception ex = new NullReferenceException(string.Format("索引 {0} 所对应的业务模块不存在！", index));
                    this.OnException(ex, ex.Message, this);
                    throw ex;
                }
            }
            set
            {
                // Removing first lets Add overwrite; Add alone throws on a duplicate key.
                if (ModulesPool.ContainsKey(index))
                    ModulesPool.Remove(index);
                ModulesPool.Add(index, value);
            }
        }

        /// <summary>
        /// 获取业务块信息
        /// </summary>
        public BusinessBlockAttribute BlockInfo
        {
            get
            {
                // Uses the runtime type, so a subclass such as UserBlock yields its own attribute;
                // the first match wins, and null comes back when none is found.
                Type type = this.GetType();
                Attribute[] attributes = Attribute.GetCustomAttributes(type);
                foreach (var attribute in attributes)
                    if (attribute is BusinessBlockAttribute)
                        return attribute as BusinessBlockAttribute;
                return null;
            }
        }

        /// <summary>
        /// Internal, so only types in this assembly can derive from the block.
        /// </summary>
        internal BusinessBlock()
            : base()
        {
            ModulesPool = new Dictionary<string, BusinessModule>();
        }
    }

    /// <summary>
    /// 用户业务块
    /// </summary>
    [BusinessBlockAttribute(Name = "USER", UserLevel = UserLevel.NORMAL, Description = "用户业务块")]
    public class UserBlock : BusinessBlock
    {
        public UserBlock()
            : base()
        {
        }
    }
}
