/*
 * Runs an async delegate to completion and blocks the caller for its result. The delegate is
 * started on the default thread-pool scheduler, so its awaits do not resume under the caller's
 * synchronization context.
 */
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Xerox.Utils
{
    public static class AsyncHelper
    {
        private static readonly TaskFactory _taskFactory = new TaskFactory(System.Threading.CancellationToken.None,
                                                                         TaskCreationOptions.None,
                                                                         TaskContinuationOptions.None,
                                                                         TaskScheduler.Default);

        public static TResult RunSync<TResult>(System.Func<Task<TResult>> func)
        {
            // StartNew returns a task wrapping the delegate's task, and Unwrap yields the inner
            // one. GetResult then rethrows its original exception rather than an
            // AggregateException.
            return _taskFactory
                .StartNew(func)
                .Unwrap()
                .GetAwaiter()
                .GetResult();
        }

        public static void RunSync(System.Func<Task> func)
        {
            _taskFactory
                .StartNew(func)
                .Unwrap()
                .GetAwaiter()
                .GetResult();
        }
    }
}
