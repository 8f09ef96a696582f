/*
 * Caches one AuthClient per IP address in a static dictionary that lives for the process. A client
 * is created and registered the first time an address is asked for, and the same instance is
 * returned afterwards.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    internal static class AuthClientManager
    {
        private static Dictionary<string, AuthClient> s_Clients;

        static AuthClientManager()
        {
            s_Clients = new Dictionary<string, AuthClient>();
        }

        public static AuthClient GetAuthClient(string ipAddress)
        {
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }

            if (s_Clients.ContainsKey(ipAddress))
            {
                //登録済みのクライアントが存在する場合は、そのクライアントを返却する。
                return s_Clients[ipAddress];
            }

            //登録済みのクライアントが存在しない場合は、新規クライアントを作成し、返却する。
            var client = CreateAuthClient(ipAddress);
            // The entry is keyed by client.IPAddress rather than by ipAddress, so later lookups
            // hit it only when the two strings are equal.
            Add(client);
            return client;
        }

        internal static void Add(AuthClient client)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            // A second Add for an already registered address throws ArgumentException from the
            // dictionary.
            s_Clients.Add(client.IPAddress, client);
        }

        internal static AuthClient CreateAuthClient(string ipAddress)
        {
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }

            var client = new AuthClient(ipAddress);
            return client;
        }
    }
}
