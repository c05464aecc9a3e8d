/*
 * Extension helpers. Two look up values in dictionaries and sequences and fall back to a default
 * the caller gives. InitFields walks a response item's properties by reflection, URL-decodes the
 * string fields marked for it and recurses through marked item lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex
{
    public static class GlobalExtension
    {
        #region "IDictionary<TKey,TValue>"
        /// <summary>
        /// 获取字典中指定键的值，键不存在时返回默认值
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> obj, TKey key, TValue defValue)
        {
            TValue result = defValue;
            // A key that is present but maps to null returns null, not defValue; only an absent
            // key falls back.
            if (obj.ContainsKey(key))
            {
                result = obj[key];
            }
            return result;
        }

        #endregion

        #region "IEnumerable<T>"
        /// <summary>
        /// 获取集合中指定位置的元素，超出范围时返回默认值
        /// </summary>
        public static T GetValueOrDefault<T>(this IEnumerable<T> obj, int index, T defValue)
        {

            // For a sequence that is not a collection, Count() enumerates it fully and ElementAt
            // enumerates it again. Example: with three items, index 2 returns the third item and
            // index 3 returns defValue. A negative index passes this check, and ElementAt then
            // throws ArgumentOutOfRangeException.
            if (obj.Count() > index)
            {
                return obj.ElementAt<T>(index);
            }
            else
            {
                return defValue;
            }
        }
        #endregion


        /// <summary>
        /// Decodes, in place, every string property whose MireVoResponseFieldAttribute sets
        /// NeedUrlDecode, and recurses into marked item collections. Null or SkipOutput values are
        /// left as they are. A second call decodes again, so "%2541" turns into "%41" and then into
        /// "A".
        /// </summary>
        public static void InitFields(this IMireVoResponseListFieldItem obj)
        {
            Type oType = obj.GetType();
            foreach (PropertyInfo item in oType.GetProperties())
            {
                // Every attribute on the property is checked, so a property carrying both
                // attribute kinds is handled by both branches.
                object[] atts = Attribute.GetCustomAttributes(item);
                foreach (Attribute att in atts)
                {
                    if (att is MireVoResponseFieldAttribute)
                    {
                        MireVoResponseFieldAttribute attr = att as MireVoResponseFieldAttribute;
                        var v = item.GetValue(obj, null);
                        if (!attr.SkipOutput)
                        {
                            if (v != null)
                            {
                                // Decoding depends on the declared FieldType, not the runtime
                                // value. A property marked NeedUrlDecode but declared with another
                                // type is left alone.
                                if (attr.FieldType.Equals(typeof(string)))
                                {
                                    string vValue = v as string;
                                    if (attr.NeedUrlDecode)
                                    {
                                        vValue = HttpUtility.UrlDecode(vValue);
                                        // The decoded text replaces the value on the same object,
                                        // so the property needs a setter.
                                        item.SetValue(obj, vValue, null);
                                    }
                                }
                            }
                        }
                    }
                    else if (att is MireVoResponseListFieldAttribute)
                    {
                        MireVoResponseListFieldAttribute attr = att as MireVoResponseListFieldAttribute;
                        var v = item.GetValue(obj, null);
                        if (!attr.SkipOutput)
                        {
                            if (v != null)
                            {
                                // IEnumerable<T> is covariant, so a collection typed with a
                                // concrete item class matches and its items are recursed.
                                if (v is IEnumerable<IMireVoResponseListFieldItem>)
                                {
                                    IEnumerable<IMireVoResponseListFieldItem> list = v as IEnumerable<IMireVoResponseListFieldItem>;
                                    // Each item is decoded in place by the recursive call, so
                                    // lists nested inside items are handled too.
                                    foreach (var lo in list)
                                    {
                                        InitFields(lo);
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }
    }
}
