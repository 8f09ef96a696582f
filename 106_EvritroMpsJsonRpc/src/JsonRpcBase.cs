/*
 * Base for requests and responses, handing out process-wide ids. NextId skips zero, which it
 * reaches when the counter wraps through the negative values.
 */
using System.Threading;

namespace Evritro.Mps.JsonRpc
{
    public abstract class JsonRpcBase
    {
        private static int runningId;

        public static int NextId()
        {
            var newid = Interlocked.Increment(ref runningId);
            return newid == 0 ? NextId() : newid;
        }

        /**
         * request/response id should be identical.
         **/
        public int Id { get; set; }
    }
}
