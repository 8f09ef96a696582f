/*
 * Times awaited asynchronous delegates with a stopwatch, returning the elapsed whole milliseconds
 * and, for the generic overload, the delegate's result.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Service.Commons.Helpers
{
    public static class TimingHelper
    {
        public static async Task<(T result, long ms)> TimeAsync<T>(Func<Task<T>> func)
        {
            var sw = Stopwatch.StartNew();
            // If the awaited task throws, the exception propagates and no timing is returned.
            T result = await func();
            sw.Stop();
            return (result, sw.ElapsedMilliseconds);
        }

        public static async Task<long> TimeAsync(Func<Task> func)
        {
            var sw = Stopwatch.StartNew();
            await func();
            sw.Stop();
            return sw.ElapsedMilliseconds;
        }
    }
}
