using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.business.module;
using FennoNex.Material.ServiceDataContract.User;
using Xunit;

namespace Service.Tests
{
    [Collection("Engine")]
    public class EngineTests
    {
        public EngineTests(EngineFixture fixture)
        {
        }

        /// <summary>
        /// Hears start, end and failure of GetCurrentVersionModule and keeps them in arrival order.
        /// </summary>
        private class VersionListener : IBusinessEventHandler
        {
            public readonly List<EventArgs> Received = new List<EventArgs>();

            /// <summary>A run waits at its start until this is set.</summary>
            public readonly ManualResetEventSlim Gate = new ManualResetEventSlim(true);

            /// <summary>
            /// Starting holds the run for at most 5 s while Gate is reset; the gate starts set, so
            /// runs normally pass straight through.
            /// </summary>
            [BusinessEventHandler("UserBlock", "GetCurrentVersionModule", typeof(BusinessModuleExecuteEventArgs), "")] public void Starting(object s, BusinessModuleExecuteEventArgs e) { lock (Received) Received.Add(e); Gate.Wait(5000); }
            [BusinessEventHandler("UserBlock", "GetCurrentVersionModule", typeof(BusinessModuleExecutedEventArgs), "")] public void Done(object s, BusinessModuleExecutedEventArgs e) { lock (Received) Received.Add(e); }
            [BusinessEventHandler("UserBlock", "GetCurrentVersionModule", typeof(BusinessExceptionEventArgs), "")] public void Failed(object s, BusinessExceptionEventArgs e) { lock (Received) Received.Add(e); }

            public void DeatchHandlers()
            {
                BusinessEngine.Default.AutoDetachHandler(this);
            }
        }

        [Fact]
        public void UnknownBlockOrModuleIsReportedByTheEngine()
        {
            var failure = UserHandler.Instance.Refused("NOSUCHBLOCK", "LOGON", BusinessEngine.EmptyParameters);

            Assert.Contains("系统无法识别业务块NOSUCHBLOCK(LOGON)", failure.TraceDescription);
            Assert.False(BusinessEngine.Default.IsExistModule("UserBlock", "NOSUCHMODULE"));
            // The test pins the NullReferenceException that indexing an unknown block throws.
            Assert.Throws<NullReferenceException>(() => BusinessEngine.Default["NOSUCHBLOCK"]);
        }

        [Fact]
        public void InitConfigUtilsHandsTheConfigToTheModulesRun()
        {
            var config = new TestConfig();
            // Replaces the engine's config; the run must report this same instance.
            BusinessEngine.Default.InitConfigUtils(config);

            var executed = UserHandler.Instance.Executed("UserBlock", "GetCurrentVersionModule", new Dictionary<string, object> { { "GetCurrentVersionRequest", new GetCurrentVersionRequest() } });
            Assert.Same(config, executed.CurrentConfig);
            // Indexing the engine and reading its BlocksPool give the same block object.
            Assert.Same(BusinessEngine.Default["TRADE"], BusinessEngine.Default.BlocksPool["TRADE"]);
        }

        [Fact]
        public void AttachedHandlerHearsStartAndEndAndNothingAfterDetach()
        {
            var listener = new VersionListener();
            var parameters = new Dictionary<string, object> { { "GetCurrentVersionRequest", new GetCurrentVersionRequest() } };
            BusinessEngine.Default.AutoAttachHandler(listener);
            UserHandler.Instance.Executed("UserBlock", "GetCurrentVersionModule", parameters);
            // Gives the listener's handlers time to record before the list is read.
            Thread.Sleep(100);
            lock (listener.Received)
            {
                Assert.IsType<BusinessModuleExecuteEventArgs>(listener.Received[0]);
                Assert.IsType<BusinessModuleExecutedEventArgs>(listener.Received[1]);
            }

            listener.DeatchHandlers();
            // The empty parameters make this run fail; after the detach the listener must hear
            // none of it, so the count stays at 2.
            UserHandler.Instance.Failed("UserBlock", "GetCurrentVersionModule", new Dictionary<string, object>());
            Thread.Sleep(100);
            lock (listener.Received)
            {
                Assert.Equal(2, listener.Received.Count);
            }
        }

        [Fact]
        public void SingleInstanceModuleRefusesEveryStartWhileItRuns()
        {
            var listener = new VersionListener();
            var parameters = new Dictionary<string, object> { { "GetCurrentVersionRequest", new GetCurrentVersionRequest() } };
            BusinessEngine.Default.AutoAttachHandler(listener);
            // With the gate reset the first run waits in Starting, so the next two starts come
            // while it still runs.
            listener.Gate.Reset();
            for (int i = 0; i < 3; i++)
            {
                // Passes the test object as executor; only the listener records events here.
                BusinessEngine.Default.Execute("UserBlock", "GetCurrentVersionModule", parameters, this);
            }
            // 200 ms for the later starts to be refused, then the gate opens and 300 ms let the
            // first run finish.
            Thread.Sleep(200);
            listener.Gate.Set();
            Thread.Sleep(300);
            listener.DeatchHandlers();

            lock (listener.Received)
            {
                Assert.Single(listener.Received.OfType<BusinessModuleExecuteEventArgs>());
                Assert.Single(listener.Received.OfType<BusinessModuleExecutedEventArgs>());
                // The two refused starts raise no start event and arrive as exception events
                // carrying a ThreadStateException.
                Assert.Equal(2, listener.Received.OfType<BusinessExceptionEventArgs>().Count(e => e.TraceException is ThreadStateException));
            }
        }
    }
}
