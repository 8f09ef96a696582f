using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Mps.Client.Mfp.Km.OpenApiService.Implementation.UserMapper
{
    /// <summary>
    /// Simple mechanism for periodically reaping old entries.
    /// </summary>
    /// <typeparam name="Id">Entry id type</typeparam>
    /// <remarks>Guarantees that entry may be reaped at the earliest at
    /// interval X, at the latest at interval 2X.</remarks>
    internal class PeriodicReaper<Id>
    {
        public PeriodicReaper(TimeSpan timeSpan, Action<Id> executioner)
            : this(timeSpan, executioner, Enumerable.Empty<Id>(), Enumerable.Empty<Id>())
        {
        }

        /// <summary>
        /// If the provided ids are still awaiting reaping, they will be reaped first.
        /// If any id repeats between <see cref="oldEntries"/> and <see cref="newEntries"/>,
        /// it's unspecified which invocation will be first.
        /// </summary>
        /// <param name="timeSpan">Minimum duration before an entry may be reaped</param>
        /// <param name="executioner">Reaping mechanism</param>
        /// <param name="oldEntries">Entries which will be reaped first to hold the promise of minimum duration</param>
        /// <param name="newEntries">Entries added in addition to <see cref="oldEntries"/> to potentially seed
        /// entries which will be reaped between the two intervals</param>
        public PeriodicReaper(TimeSpan timeSpan, Action<Id> executioner, IEnumerable<Id> oldEntries, IEnumerable<Id> newEntries)
        {
            // Old entries go into the queue for the first pass, so they are reaped no later than
            // the first tick.
            _awaitingExecution = new ConcurrentQueue<Id>(oldEntries);
            _newEntries = new ConcurrentQueue<Id>(newEntries);

            // The first pass runs after one interval. If a pass runs longer than the interval,
            // passes can overlap on thread-pool threads.
            _timer = new Timer(Reap, null, timeSpan, timeSpan);
            _executioner = executioner;
        }

        private volatile ConcurrentQueue<Id> _newEntries;

        private volatile ConcurrentQueue<Id> _awaitingExecution;

        /// <summary>
        /// Just to hold the timer in here
        /// </summary>
        private readonly Timer _timer;

        /// <summary>
        /// Called for each entry that is reaped
        /// </summary>
        private readonly Action<Id> _executioner;

        /// <summary>
        /// Raised at the start of each reaping pass
        /// </summary>
        public event Action Reaping = () => {/* empty unless defined */};

        /// <summary>
        /// Adds an entry to be potentially called for removal by <see cref="_executioner"/> between
        /// specified interval <see cref="timeSpan"/> to 2X.
        /// </summary>
        /// <param name="id">Id to add</param>
        public void AddEntry(Id id)
        {
            _newEntries.Enqueue(id);
        }

        /// <summary>
        /// Call invoked by the <see cref="_timer"/>'s timer event
        /// </summary>
        /// <param name="state"></param>
        private void Reap(object state)
        {
            // Handlers run on the timer thread before any entry is reaped.
            Reaping();

            // Entries dequeued here were added at least one full interval ago, before the previous
            // pass.
            while (_awaitingExecution.TryDequeue(out var id))
            {
                _executioner(id);
            }

            // The emptied queue takes new entries; the current new entries await the next pass
            _awaitingExecution = Interlocked.Exchange(ref _newEntries, _awaitingExecution);
        }
    }
}
