/*
 * Gathers shared constants: an app key and secret, three endpoint URLs built from a host name with
 * string.Format, and a set of string keys. Each key's value equals its own name, and four of the
 * keys come paired with a _REQUEST variant.
 */
namespace cn.fennonex.desktop.fenxiao.service.utils
{
    public static class GlobalParameters
    {
        /// <summary>
        /// Because these are const, their values are copied into any assembly that references them
        /// at compile time, so changing them requires rebuilding those callers.
        /// </summary>
        public const string MIREVO_TAOBAO_APPSECRET = "YOUR_TAOBAO_APP_SECRET";
        public const string MIREVO_TAOBAO_APPKEY = "YOUR_TAOBAO_APP_KEY";
        public static readonly string TAOBAO_GETSESSION_URL = string.Format("https://oauth.{0}/token", "taobao.com");
        public static readonly string TAOBAO_FALLBACK_URL_HEAD = string.Format("https://fbapi.{0}", "taobao.com");
        /// <summary>
        /// TAOBAO_API_URL has no initializer; as static readonly it can be assigned only in an
        /// initializer or in the static constructor below, which runs once before the class is
        /// first used.
        /// </summary>
        public static readonly string TAOBAO_API_URL;
        public const string REGIST_USER = "REGIST_USER";
        public const string EXECUTE_RESULT = "EXECUTE_RESULT";
        public const string EXECUTE_EXCEPTION_MSG = "EXECUTE_EXCEPTION_MSG";
        public const string NOTICE = "NOTICE";
        public const string DISAGREE_APPLY_REFUND = "DISAGREE_APPLY_REFUND";
        public const string DISAGREE_APPLY_REFUND_REQUEST = "DISAGREE_APPLY_REFUND_REQUEST";
        public const string SEND_GOODS = "SEND_GOODS";
        public const string SEND_GOODS_REQUEST = "SEND_GOODS_REQUEST";
        public const string CONFIEM_ORDER = "CONFIEM_ORDER";
        public const string CONFIEM_ORDER_REQUEST = "CONFIEM_ORDER_REQUEST";
        public const string RETURN_GOODS = "RETURN_GOODS";
        public const string RETURN_GOODS_REQUEST = "RETURN_GOODS_REQUEST";
        public const string TRADE_ID = "TRADE_ID";
        public const string TAOBAO_SESSION = "TAOBAO_SESSION";
        public const string QUERY_TRADE_RESULT = "QUERY_TRADE_RESULT";
        public const string QUERY_TRADE_TAOBAO_MSG = "QUERY_TRADE_TAOBAO_MSG";
        public const string QUERY_TRADE_TAOBAO_CODE = "QUERY_TRADE_TAOBAO_CODE";

	    static GlobalParameters()
	    {
            TAOBAO_API_URL = string.Format("http://gw.api.{0}/router/rest", "taobao.com");
	    }
    }
}
