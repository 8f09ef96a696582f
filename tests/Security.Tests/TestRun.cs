using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Security.Tests
{
    internal static class TestRun
    {
        // The service raises the thread pool's floor before it starts its hosts (ServiceBootstrapper.Start);
        // the tests start those hosts in one process, one after another, and need the same floor.
        [ModuleInitializer]
        internal static void RaiseThreadPoolFloor()
        {
            ThreadPool.SetMinThreads(200, 200);
            // The tests start hundreds of loopback servers on free ports, and a port comes round again within one run:
            // a kept-alive connection to an earlier test's server on it must not be reused for the next one's.
            System.Net.ServicePointManager.MaxServicePointIdleTime = 100;
        }
    }
}
