/*
 * Uses reflection to collect each public method of a handler object that carries a
 * BusinessEventHandlerAttribute, and returns the methods keyed by that attribute instance so a
 * caller can find the method for a given event.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Json;
namespace cn.fennonex.desktop.fenxiao.service.business
{
    public static class BusinessEventHandlerExtension
    {

        public static Dictionary<BusinessEventHandlerAttribute, MethodInfo> GetHandlerMethods(this IBusinessEventHandler target)
        {

            Dictionary<BusinessEventHandlerAttribute, MethodInfo> methodInfoList = new Dictionary<BusinessEventHandlerAttribute, MethodInfo>();
            Type targetType = target.GetType();
            MethodInfo[] methodInfos = targetType.GetMethods();
            foreach (MethodInfo methodInfo in methodInfos)
            {
                // Passing false reads only attributes declared directly on the method, not ones
                // inherited from an overridden base method.
                object[] attributes = methodInfo.GetCustomAttributes(false);
                foreach (Attribute attribute in attributes)
                {

                    if (attribute is BusinessEventHandlerAttribute)
                    {
                        // The break keeps at most one entry per method. Add throws if an equal key
                        // already exists, and System.Attribute compares attributes by their field
                        // values.
                        methodInfoList.Add(attribute as BusinessEventHandlerAttribute, methodInfo);
                        break;
                    }

                }
            }
            return methodInfoList;
        }
    }
}
