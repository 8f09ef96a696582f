using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Evritro.Mps.Events
{
    public static class RoutingKey
    {
        public static string For<T>() where T : class
        {
            Type type = typeof(T);

            // Types outside any namespace are rejected before hashing.
            if (type.Namespace == null)
                throw new ArgumentNullException(nameof(type.Namespace));

            if (type.Name == null)
                throw new ArgumentNullException(nameof(type.Name));

            // This will make a fairly unique hashed routing key
            string routingKey = HexSha1Hash(type.FullName) + "." + type.Name;
            
            /* Queue names are limited to 255 bytes; routing keys are limited to 255 bytes:
             * https://www.rabbitmq.com/spec.html
             * Long routing keys (wildcards) don't get truncated, they throw an exception:
             * https://jira.atlassian.com/browse/MULE-9885
             * We're thinking of the most eagerly matching routing key situation,
             * that a single routing key (with no wildcards) is specific to a single type
             * and expected to form one topic per type. Certainly it's necessary to form
             * one queue per type of message: https://www.rabbitmq.com/amqp-0-9-1-reference.html#class.queue
             * This application will (when misconfigured) only come near those numbers. As of here, the
             * longest service name might be 16 chars, and the longest value the sha1 hash
             * could be is 40 chars, so we're talking double-digit chars at worst. Nowhere
             * near the limits */
            if (routingKey.Length > 255)
                throw new EventsException($"Routing key is longer than 255 byte maximum: {routingKey}");

            return routingKey;
        }

        private static string HexSha1Hash(string value)
        {
            using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
            {
                byte[] hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(value));
                // Two lowercase hex digits per byte, giving 40 characters for a 20-byte SHA-1
                // hash.
                return hash.Aggregate("", (current, b) => current + $"{b:x2}");
            }
        }
    }
}
