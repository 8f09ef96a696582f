using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.Utilities.Implementation
{
    /// <summary>
    /// Lazy caches the task itself, so a faulted task stays cached and every later await rethrows
    /// the same exception. Unwrap makes the async constructor's task finish when the inner task
    /// does.
    /// </summary>
    public class AsyncLazy<T> : System.Lazy<Task<T>>
    {
        /// <summary>
        /// Initializes a new instance of the class with the given thread safety mode.
        /// </summary> <param name="valueFactory">The delegate that is invoked
        /// on a background thread to produce the value when it is needed.</param>
        public AsyncLazy(System.Func<T> valueFactory, LazyThreadSafetyMode lazyThreadSafetyMode) :
        base(() => Task.Factory.StartNew(valueFactory), lazyThreadSafetyMode)
        { }

        /// <summary>
        /// Initializes a new instance of the class with the given thread safety mode.
        /// </summary>  <param name="taskFactory">The asynchronous delegate that is invoked
        /// on a background thread to produce the value when it is needed.</param>
        public AsyncLazy(System.Func<Task<T>> taskFactory, LazyThreadSafetyMode lazyThreadSafetyMode) :
        base(() => Task.Factory.StartNew(taskFactory).Unwrap(), lazyThreadSafetyMode)
        { }

        /// <summary>
        /// Asynchronous infrastructure support. This method permits instances of to be awaited.
        /// </summary>
        public TaskAwaiter<T> GetAwaiter()
        {
            // Awaiting an instance reads Value, so the first await is what starts the factory.
            return Value.GetAwaiter();
        }
    }
}
