using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.utils.config;
using FennoNex.Material.ServiceDataContract.User;
using StandIns;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Service.Tests
{
    /// <summary>Starts the stand-ins once and logs on through BusinessEngine.Default, as the client does.</summary>
    public class EngineFixture : IDisposable
    {
        public const string UserName = "fixture-user";
        public const string Password = "secret";

        public WebServiceStandIn WebService { get; private set; }

        public MireVoStandIn MireVo { get; private set; }

        public EngineFixture()
        {
            // Under Mono the first HttpUtility.UrlEncode reads system.web through WebConfigurationManager, which swaps
            // the configuration system and hides the test host's App.config (the web-service endpoint) from later
            // calls; the default encoder needs no configuration.
            System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
            WebService = WebServiceStandIn.Start();
            MireVo = MireVoStandIn.Start(new TestConfig().GETKEY);
            BusinessEngine engine = BusinessEngine.Default;
            engine.InitUserLogonEngine();
            engine.UserLogonInitConfigUtils(new TestConfig());
            LogOn();
        }

        public static BusinessModuleExecutedEventArgs LogOn()
        {
            var parameters = new Dictionary<string, object> { { "LogonRequest", new LogonRequest { UserName = UserName, Password = Password } } };
            return UserHandler.Instance.Executed("UserBlock", "UserLogonModule", parameters);
        }

        public void Dispose()
        {
            WebService.Dispose();
            MireVo.Dispose();
        }
    }

    [CollectionDefinition("Engine")]
    public class EngineCollection : ICollectionFixture<EngineFixture>
    {
    }

    public class TestConfig : IConfigUtils
    {
        public string BASEURL { get { return "http://127.0.0.1:47312/api?v=1"; } }
        public string MONEYFORMAT { get { return "0.00"; } }
        public string VERSION { get { return "1.0"; } }
        public bool SAVEPASSWORD { get; set; }
        public string ACCOUNT { get; set; }
        public string PASSWORD { get; set; }
        public bool AUTOLOGON { get; set; }
        public string GETKEY { get { return "test-key"; } }
        public string SERVICEURL(string key) { return key; }
        public bool SAVELOGIONSTATUS { get; set; }
        public string LOGONSTATUS { get; set; }
        public TimeSpan AUTOHANDLEORDERS { get { return TimeSpan.FromMinutes(5); } }
    }

    /// <summary>
    /// Records what its [BusinessEventHandler] methods receive, per module, and runs a module through the engine
    /// waiting (at most 30 s) for the event that ends the run.
    /// </summary>
    public abstract class Recorder : IBusinessEventHandler
    {
        private readonly ConcurrentDictionary<string, BlockingCollection<EventArgs>> events = new ConcurrentDictionary<string, BlockingCollection<EventArgs>>();

        private BlockingCollection<EventArgs> Events(string module)
        {
            return events.GetOrAdd(module, _ => new BlockingCollection<EventArgs>());
        }

        protected void Record(string module, EventArgs e)
        {
            if (!(e is BusinessModuleExecuteEventArgs))
            {
                Events(module).Add(e);
            }
        }

        public EventArgs Run(string block, string module, IDictionary<string, object> parameters)
        {
            EventArgs e;
            while (Events(module).TryTake(out e))
            {
            }
            BusinessEngine.Default.AutoAttachHandler(this);
            BusinessEngine.Default.Execute(block, module, parameters, this);
            Assert.True(Events(module).TryTake(out e, 30000), "no event from " + block + "." + module);
            return e;
        }

        public BusinessModuleExecutedEventArgs Executed(string block, string module, IDictionary<string, object> parameters)
        {
            EventArgs e = Run(block, module, parameters);
            var failure = e as BusinessExceptionEventArgs;
            Assert.True(failure == null, failure == null ? "" : failure.TraceDescription);
            var executed = (BusinessModuleExecutedEventArgs)e;
            Assert.Same(this, executed.CurrentExecutor);
            return executed;
        }

        public BusinessExceptionEventArgs Failed(string block, string module, IDictionary<string, object> parameters)
        {
            return Assert.IsType<BusinessExceptionEventArgs>(Run(block, module, parameters));
        }

        /// <summary>Asserts that the module reports nothing more after the event that ended its run.</summary>
        public void NothingMore(string module)
        {
            EventArgs e;
            Assert.False(Events(module).TryTake(out e, 500), module + " reported more after its end");
        }

        /// <summary>Runs a module that the engine itself refuses and returns what the engine reports.</summary>
        public BusinessExceptionEventArgs Refused(string block, string module, IDictionary<string, object> parameters)
        {
            BusinessExceptionEventArgs failure = null;
            EventHandler<BusinessExceptionEventArgs> listen = (s, e) => failure = e;
            BusinessEngine.Default.ExceptionEvent += listen;
            BusinessEngine.Default.Execute(block, module, parameters, this);
            BusinessEngine.Default.ExceptionEvent -= listen;
            Assert.NotNull(failure);
            Assert.Same(this, failure.CurrentExecutor);
            return failure;
        }

        /// <summary>The value of a property of a request or response, or null when its class has no such property.</summary>
        public static object Property(object target, string name)
        {
            var property = target.GetType().GetProperty(name);
            return property == null ? null : property.GetValue(target);
        }

        public void DeatchHandlers()
        {
            BusinessEngine.Default.AutoDetachHandler(this);
        }
    }
}
