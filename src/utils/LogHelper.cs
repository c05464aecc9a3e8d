/*
 * Sends trace and error log entries to a remote service: each static method copies its string
 * arguments into a request object and passes it to WSAgent.Invoke under the name of the matching
 * request type.
 */
using FennoNex.Common.SOA;
using FennoNex.Material.ServiceDataContract;
using System.ServiceModel;

namespace cn.fennonex.desktop.fenxiao.service.utils
{
    public class LogHelper
    {
        public static void WriteTraceLog(string bizType, string opType, string opDesc, string opDetail, string operatorName)
        {
            TraceLogRequest request = new TraceLogRequest();
            request.BizType = bizType;
            request.OpType = opType;
            request.OpDesc = opDesc;
            request.OpDetail = opDetail;
            request.OperatorName = operatorName;

            // The request type's Name selects the remote operation, and any result of Invoke is
            // discarded.
            WSAgent.Invoke(RequestType.TraceLog.Name, request);
        }

        public static void WriteErrorLog(string message, string exMessage, string exStackTrace)
        {
            ErrorLogRequest request = new ErrorLogRequest();
            request.Message = message;
            request.ExMessage = exMessage;
            request.ExStackTrace = exStackTrace;

            // Exception text is sent as two separate strings, so callers pass message and stack
            // trace themselves.
            WSAgent.Invoke(RequestType.ErrorLog.Name, request);
        }
    }
}
