/*
 * Derives a client secret from an XML customer key. It concatenates the text of the Modulus and
 * Exponent child elements in document order, then encrypts that string with the asset id through
 * SimpleAesEncryptor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Interface;

namespace ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Implementation
{
    public class RicohCacJwtTokenHelper : IRicohCacJwtTokenHelper
    {
        
        private const string ATTRIBUTE_NAME_MODULUS = "Modulus";

        private const string ATTRIBUTE_NAME_EXPONENT = "Exponent";
        public string GetClientSecret(string _customerKey, string assetId)
        {
            
            string clientSecret = "";
            // Only direct children of the root are inspected, and names are compared by local
            // name, case-sensitively, so namespaces are ignored; malformed XML throws
            // XmlException.
            List<XElement> roots = XElement.Parse(_customerKey).Elements().ToList();
            foreach (XElement secretKey in roots)
            {

                if (secretKey.Name.LocalName.Equals(ATTRIBUTE_NAME_MODULUS) ||
                               secretKey.Name.LocalName.Equals(ATTRIBUTE_NAME_EXPONENT))
                {
                    clientSecret += secretKey.Value;
                }
            }

            // The plain concatenation is overwritten by the encryptor's out value, and that
            // encrypted value is what is returned.
            SimpleAesEncryptor.Encrypt(clientSecret, assetId, out clientSecret);
           
            return clientSecret;
        }
    }
}
