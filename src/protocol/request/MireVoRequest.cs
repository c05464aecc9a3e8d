using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using cn.fennonex.desktop.fenxiao.service.utils;
using cn.fennonex.desktop.fenxiao.service.protocol.parser;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using System.Web.Security;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using System.Diagnostics;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
    /// <summary>
    /// 请求抽象类
    /// </summary>
    /// <typeparam name="T">响应类型</typeparam>
    /// <typeparam name="U">响应状态码类型</typeparam>
    public abstract class MireVoRequest<T, U>
        where T : MireVoResponse<U>, new()
    {
        /// <summary>
        /// 请求参数集合缓存
        /// </summary>
        private Dictionary<string, string> _Parameters;

        /// <summary>
        /// 请求参数集合
        /// </summary>
        public Dictionary<string, string> Parameters
        {
            get
            {
                if (_Parameters == null)
                {
                    _Parameters = new Dictionary<string, string>();
                }
                _Parameters.Clear();        //清除所有现有的参数

                Type clazz = this.GetType();
                MireVoRequestParameterAttribute requestParameter;
                foreach (PropertyInfo property in clazz.GetProperties())
                {
                    foreach (Attribute attribute in Attribute.GetCustomAttributes(property))
                    {
                        if (attribute is MireVoRequestParameterAttribute)
                        {
                            requestParameter = (attribute as MireVoRequestParameterAttribute);
                            object value = property.GetValue(this, null);
                            try
                            {
                                if (value == null)
                                {                                  
                                    if (requestParameter.AllowNull)
                                    {
                                        break;    //允许空值 不存储
                                    }
                                    else
                                    {
                                        throw new Exception("参数不允许为空值");
                                    }
                                }

                                if (_Parameters.ContainsKey(requestParameter.ParamKey))
                                {
                                    if (requestParameter.AliasApply)
                                    {
                                        _Parameters.Remove(requestParameter.ParamKey);        //清除别名数据 允许别名覆盖现有参数
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                                string result = string.Format(requestParameter.ParamFormat, value);

                                if (result.Length < requestParameter.ParamMinLength || result.Length > requestParameter.ParamMaxLength)
                                {
                                    throw new Exception("参数的 minLength<=length<=maxLength 错误");
                                }
                                if (requestParameter.NeedRegExp && !System.Text.RegularExpressions.Regex.IsMatch(result, requestParameter.ParamRegExp))
                                {
                                    throw new Exception("参数的 正则校验 错误");
                                }
                                if (requestParameter.IsMD5)
                                {
                                    _Parameters.Add(requestParameter.ParamKey, FormsAuthentication.HashPasswordForStoringInConfigFile(result, "MD5").ToUpper().Substring(8, 16));
                                }
                                else
                                {
                                    if (requestParameter.NeedUrlEncode)
                                    {
                                        result = System.Web.HttpUtility.UrlEncode(result);
                                    }
                                    _Parameters.Add(requestParameter.ParamKey, result);
                                }
                            }
                            catch (Exception e)
                            {
                                throw new MireVoRequestParameterInvalidException(this, value, this.RequestInformation, requestParameter, string.Format("请求 {0} 时对参数 {1} 的应用造成错误，具体信息为：{2}", this.RequestInformation.ServiceDescription, requestParameter.Description, e.Message), e);
                            }
                            break;
                        }
                    }
                }
                return _Parameters;
            }
        }

        /// <summary>
        /// 请求服务名
        /// </summary>
        public string ServiceName
        {
            get
            {
                Type clazz = this.GetType();
                foreach (Attribute attribute in Attribute.GetCustomAttributes(clazz))
                {
                    if (attribute is MireVoRequestAttribute)
                    {
                        return (attribute as MireVoRequestAttribute).ServiceName;
                    }
                }
                throw new TypeLoadException(string.Format("类型 {0} 缺少特性 MireVoRequestAttribute 无法获取.ServiceName", clazz.FullName));
            }
        }

        /// <summary>
        /// 请求信息
        /// </summary>
        private MireVoRequestAttribute _RequestInformation;

        /// <summary>
        /// 请求信息
        /// </summary>
        public MireVoRequestAttribute RequestInformation
        {
            get
            {
                if (_RequestInformation == null)
                {
                    Type clazz = this.GetType();
                    foreach (Attribute attribute in Attribute.GetCustomAttributes(clazz))
                    {
                        if (attribute is MireVoRequestAttribute)
                        {
                            _RequestInformation = attribute as MireVoRequestAttribute;
                        }
                    }
                }
                return _RequestInformation;
            }
        }

        /// <summary>
        /// 自动应用与该请求相关的参数集合到请求实例上
        /// </summary>
        /// <param name="parameters">参数集合</param>
        public void AutoApply(IDictionary<string, object> parameters)
        {
            Type clazz = this.GetType();
            MireVoRequestParameterAttribute requestParameter;
            foreach (PropertyInfo property in clazz.GetProperties())
            {
                foreach (Attribute attribute in Attribute.GetCustomAttributes(property))
                {
                    if (attribute is MireVoRequestParameterAttribute)
                    {
                        requestParameter = (attribute as MireVoRequestParameterAttribute);
                        if (parameters.ContainsKey(requestParameter.ApplyParam))
                        {
                            try
                            {
                                property.SetValue(this, parameters[requestParameter.ApplyParam], null);
                            }
                            catch (Exception e)
                            {
                                throw new MireVoRequestParameterInvalidException(this, parameters[requestParameter.ApplyParam], this.RequestInformation, requestParameter, string.Format("请求 {0} 时对参数 {1} 的应用造成错误，具体信息为：{2}", this.RequestInformation.ServiceDescription, requestParameter.Description, e.Message), e);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 执行请求操作并获取响应
        /// </summary>
        /// <param name="configUtils">配置工具类</param>
        /// <returns>服务器响应类</returns>
        public T Execute(IConfigUtils configUtils)
        {
            Validate();
            MireVoWebUtils webUtil = new MireVoWebUtils();
            string serviceUrl = GetServiceUrl(configUtils);

            Debug.WriteLine(string.Format("请求 [{0}] 服务({1})", this.ServiceName, serviceUrl));
            try
            {
                string response = webUtil.DoPost(serviceUrl, this.Parameters, configUtils.GETKEY);
                System.Diagnostics.Debug.WriteLine(string.Format("请求:{0},响应:{1}", serviceUrl, response));
                MireVoXmlParser<T, U> parser = new MireVoXmlParser<T, U>();
                return parser.Parse(response);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(string.Format("请求 [{0}] 服务的过程中出现错误。Exception = {1}", typeof(T), e.StackTrace));
                throw e;
            }
        }

        /// <summary>
        /// 获取该请求的远程主机
        /// </summary>
        /// <param name="configUtils">配置工具类</param>
        /// <returns>该请求的远程主机</returns>
        public string GetServiceUrl(IConfigUtils configUtils)
        {
            return string.Format("{0}&s={1}", configUtils.BASEURL, configUtils.SERVICEURL(this.ServiceName));
        }

        /// <summary>
        /// 对数据进行校验
        /// </summary>
        public virtual void Validate()
        {
            System.Diagnostics.Debug.WriteLine(string.Format("请求 @==> OK , {0}个参数已生成 @ {1}", this.Parameters.Count, this.GetType().FullName));
        }
    }
}
