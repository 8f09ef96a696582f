/*
 * Runs an async factory once on the first await and shares its task among all awaiters. If that
 * run throws, the wrapper swaps in a fresh Lazy so the next await starts over, while awaiters of
 * the failed task still get the exception.
 */
using System.Threading.Tasks;

namespace System.Threading;

public class AsyncLazy<T> : Lazy<Task<T>>
{
    private readonly object _mutex = new();

    private readonly Func<Task<T>> _factory;
    private Lazy<Task<T>> _instance;

    public AsyncLazy(Func<Task<T>> factory)
    {
        _factory = RetryOnFailure(factory);
        _instance = new Lazy<Task<T>>(_factory);
    }

    private Func<Task<T>> RetryOnFailure(Func<Task<T>> factory)
    {
        return async () =>
        {
            try
            {
                return await factory.Invoke().ConfigureAwait(false);
            }
            catch
            {
                lock (_mutex)
                {
                    _instance = new Lazy<Task<T>>(_factory);
                }
                throw;
            }
        };
    }

    private Task<T> Task
    {
        get
        {
            lock (_mutex)
            {
                // Locked so that a read cannot interleave with the swap after a failure.
                return _instance.Value;
            }
        }
    }

    public Runtime.CompilerServices.TaskAwaiter<T> GetAwaiter()
    {
        return Task.GetAwaiter();
    }
}
