using System;
using System.IO;
using System.Threading.Tasks;
using Evritro.DataProtection.CustomerKey.Reader;

namespace Evritro.DataProtection
{
    /// <summary>
    /// Reads the customer key file (Key.dat) of an on-site registration. A missing, unreadable or
    /// damaged file gives no key (null).
    /// </summary>
    public class MfpCustomerKeyReader : IProtectedReader<MfpCustomerKey>
    {
        private readonly string _keyFile;

        public MfpCustomerKeyReader(string keyFile)
        {
            _keyFile = keyFile;
        }

        public Task<MfpCustomerKey> Read()
        {
            string content;
            try
            {
                if (string.IsNullOrWhiteSpace(_keyFile) || !File.Exists(_keyFile))
                {
                    return Task.FromResult<MfpCustomerKey>(null);
                }

                content = File.ReadAllText(_keyFile);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is NotSupportedException || e is ArgumentException)
            {
                return Task.FromResult<MfpCustomerKey>(null);
            }

            return Task.FromResult(MfpCustomerKeyFile.Parse(content));
        }
    }
}
