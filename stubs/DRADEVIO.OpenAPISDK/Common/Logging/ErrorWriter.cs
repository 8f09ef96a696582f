// Stand-in for the printer SDK: reports a failure of the log writer itself on standard error.
using System;

namespace DRADEVIO.OpenAPISDK.Common.Logging
{
    internal static class ErrorWriter
    {
        public static void WriteLine(string source, string address, Exception exception)
        {
            Console.Error.WriteLine("{0:yyyy/MM/dd_HH:mm:ss:ffff}\t{1}\t{2}\t{3}", DateTime.Now, source, address, exception);
        }
    }
}
