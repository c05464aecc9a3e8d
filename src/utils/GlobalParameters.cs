namespace cn.fennonex.desktop.fenxiao.service.utils
{
    /// <summary>
    /// Runs before any static field here is first read, so TAOBAO_API_URL is always set when used.
    /// </summary>
    public static class GlobalParameters
    {
        public const string MIREVO_TAOBAO_APPSECRET = "YOUR_TAOBAO_APP_SECRET";
        public const string MIREVO_TAOBAO_APPKEY = "YOUR_TAOBAO_APP_KEY";
        public static readonly string TAOBAO_GETSESSION_URL = string.Format("https://oauth.{0}/token", "taobao.com");
        public static readonly string TAOBAO_FALLBACK_URL_HEAD = string.Format("https://fbapi.{0}", "taobao.com");
        public static readonly string TAOBAO_API_URL;
        public const string REGIST_USER = "REGIST_USER";
        public const string EXECUTE_RESULT = "EXECUTE_RESULT";
        public const string EXECUTE_EXCEPTION_MSG = "EXECUTE_EXCEPTION_MSG";

	    static GlobalParameters()
	    {
            TAOBAO_API_URL = string.Format("http://gw.api.{0}/router/rest", "taobao.com");
	    }
    }
}
