using System;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.DataProtection
{
    /// <summary>
    /// Reads the customer key once and keeps it; while no key can be read every call asks the
    /// reader again and fails.
    /// </summary>
    public class MfpCustomerKeyCache
    {
        private readonly IProtectedReader<MfpCustomerKey> _reader;
        private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);
        private MfpCustomerKey _key;

        public MfpCustomerKeyCache(IProtectedReader<MfpCustomerKey> reader)
        {
            _reader = reader ?? throw new ArgumentNullException(nameof(reader));
        }

        public async Task<MfpCustomerKey> GetAsync()
        {
            if (_key != null)
            {
                return _key;
            }

            await _lock.WaitAsync().ConfigureAwait(false);
            try
            {
                _key = _key ?? await _reader.Read().ConfigureAwait(false);
                return _key ?? throw new InvalidOperationException("No customer key could be read.");
            }
            finally
            {
                _lock.Release();
            }
        }
    }
}
