// Stand-in for the printer SDK: reads the private key of a PEM certificate file for the device listener.
using System;
using System.IO;
using DRADEVIO.OpenAPISDK.Common.Logging;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DevRequest
{
    public static class SSLCertificateUtility
    {
        public static bool IsPemFile(string path)
        {
            if (path == null || !File.Exists(path))
            {
                return false;
            }
            return File.ReadAllText(path).Contains("-----BEGIN ");
        }

        public static System.Security.Cryptography.AsymmetricAlgorithm GeneratePrivateKey(string path, LoggingAbstract log)
        {
            using (StreamReader reader = File.OpenText(path))
            {
                PemReader pem = new PemReader(reader);
                object item;
                while ((item = pem.ReadObject()) != null)
                {
                    AsymmetricCipherKeyPair pair = item as AsymmetricCipherKeyPair;
                    RsaPrivateCrtKeyParameters key = (pair != null ? pair.Private : item) as RsaPrivateCrtKeyParameters;
                    if (key != null)
                    {
                        return DotNetUtilities.ToRSA(key);
                    }
                }
            }
            if (log != null)
            {
                log.Fatal(null, "SSLCertificateUtility.GeneratePrivateKey() no RSA private key in " + path);
            }
            throw new InvalidDataException("No RSA private key in " + path);
        }
    }
}
