using System;
using System.Collections.Generic;
using System.Threading;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using FennoNex.Material.ServiceDataContract.User;
using StandIns;

namespace Example
{
    /// <summary>Starts the web-service stand-in, logs on with the name and password given and prints the context.</summary>
    public class Program : IBusinessEventHandler
    {
        /// <summary>
        /// Starts unset. Either logon handler sets it, so a failed logon also ends the wait.
        /// </summary>
        private readonly ManualResetEvent answered = new ManualResetEvent(false);

        /// <summary>
        /// Exit codes: 2 when not given exactly two arguments, 1 when no answer comes within the
        /// wait or no token was issued, 0 otherwise.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: Example.exe NAME PASSWORD");
                return 2;
            }
            using (WebServiceStandIn.Start())
            {
                return new Program().LogOn(args[0], args[1]);
            }
        }

        private int LogOn(string name, string password)
        {
            BusinessEngine engine = BusinessEngine.Default;
            engine.InitUserLogonEngine();
            engine.UserLogonInitConfigUtils(new Config());
            // Attached before Execute, so both handlers are registered before the module runs.
            engine.AutoAttachHandler(this);
            engine.Execute("UserBlock", "UserLogonModule",
                new Dictionary<string, object> { { "LogonRequest", new LogonRequest { UserName = name, Password = password } } }, this);
            // The wait is 30000 ms, which is 30 seconds.
            if (!answered.WaitOne(30000))
            {
                Console.WriteLine("no answer");
                return 1;
            }
            var context = engine.CurrentContext;
            Console.WriteLine("user name: {0}", context.UserName);
            Console.WriteLine("token:     {0}", context.Token);
            Console.WriteLine("level:     {0}", context.UserLevel);
            Console.WriteLine("type:      {0}", context.UserTypeString);
            Console.WriteLine("blocks:    {0}", string.Join(", ", engine.BlocksPool.Keys));
            // Success is judged by the token alone, because a failure event also sets the signal.
            return string.IsNullOrEmpty(context.Token) ? 1 : 0;
        }

        [BusinessEventHandler("UserBlock", "UserLogonModule", typeof(BusinessModuleExecutedEventArgs), "登录完成")]
        public void LogonExecuted(object sender, BusinessModuleExecutedEventArgs e)
        {
            Console.WriteLine("logon: {0}", e.Result);
            answered.Set();
        }

        [BusinessEventHandler("UserBlock", "UserLogonModule", typeof(BusinessExceptionEventArgs), "登录失败")]
        public void LogonFailed(object sender, BusinessExceptionEventArgs e)
        {
            Console.WriteLine("logon failed: {0}", e.TraceDescription);
            answered.Set();
        }

        public void DeatchHandlers()
        {
            BusinessEngine.Default.AutoDetachHandler(this);
        }

        private class Config : IConfigUtils
        {
            public string BASEURL { get { return "http://127.0.0.1:47312/api?v=1"; } }
            public string MONEYFORMAT { get { return "0.00"; } }
            public string VERSION { get { return "1.0"; } }
            public bool SAVEPASSWORD { get; set; }
            public string ACCOUNT { get; set; }
            public string PASSWORD { get; set; }
            public bool AUTOLOGON { get; set; }
            public string GETKEY { get { return "example-key"; } }
            /// <summary>
            /// Returns the key unchanged.
            /// </summary>
            public string SERVICEURL(string key) { return key; }
            public bool SAVELOGIONSTATUS { get; set; }
            public string LOGONSTATUS { get; set; }
            public TimeSpan AUTOHANDLEORDERS { get { return TimeSpan.FromMinutes(5); } }
        }
    }
}
