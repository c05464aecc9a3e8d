// Stand-in for the outside contract library FennoNex.Material.ServiceDataContract: the log requests.
namespace FennoNex.Material.ServiceDataContract
{
    public class TraceLogRequest
    {
        public string BizType { get; set; }
        public string OpType { get; set; }
        public string OpDesc { get; set; }
        public string OpDetail { get; set; }
        public string OperatorName { get; set; }
    }

    public class ErrorLogRequest
    {
        public string Message { get; set; }
        public string ExMessage { get; set; }
        public string ExStackTrace { get; set; }
    }
}
