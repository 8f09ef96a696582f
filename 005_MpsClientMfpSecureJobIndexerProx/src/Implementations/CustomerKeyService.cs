namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.Threading.Tasks;
    using Evritro.DataProtection;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

    /// <summary>
    /// Loads customer keys through injected factories for the reader and the key wrapper.
    /// </summary>
    public class CustomerKeyService : ICustomerKeyService
    {
        private readonly Func<string, MfpCustomerKeyReader> _keyReaderFactory;
        private readonly Func<MfpCustomerKey, ICustomerKey> _customerKeyFactory;

        public CustomerKeyService(Func<string, MfpCustomerKeyReader> keyReaderFactory, Func<MfpCustomerKey, ICustomerKey> customerKeyFactory)
        {
            this._customerKeyFactory = customerKeyFactory;
            this._keyReaderFactory = keyReaderFactory;
        }

        /// <summary>
        /// Get the customer key from the input key file.
        /// If the key file cannot be read then null will be returned.
        /// </summary>
        /// <param name="keyFile">The path to the key file</param>
        /// <returns>the customer key or null if none could be loaded.</returns>
        public async Task<ICustomerKey> GetCustomerKeyAsync(string keyFile)
        {
            try
            {
                var customerKeyReader = this._keyReaderFactory(keyFile);
                var mfpCustomerKey = await customerKeyReader.Read();
                // Any exception from the reader or the factories is swallowed below, so callers
                // only see null.
                return this._customerKeyFactory(mfpCustomerKey);
            }
            catch(Exception)
            {
                Console.WriteLine($"Unable to load keyfile. [{keyFile}]");
            }

            return null;
        }
    }
}
