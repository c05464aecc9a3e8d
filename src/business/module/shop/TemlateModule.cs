using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Template;

namespace cn.fennonex.desktop.fenxiao.service.business.module.shop
{
    public class TemlateModule
    {

        #region 获取运费模板
        /// <summary>
        /// Returns the QueryTemplateById result, or null when the service answers with another
        /// response type.
        /// </summary>
        public static QueryTemplateByIdResponse getTemplateByTid(QueryTemplateByIdRequest request)
        {
            var response = WSAgent.Invoke(RequestType.QueryTemplateById.Name, request)
                     as QueryTemplateByIdResponse;
            return response;

        }
        #endregion

    }
}
