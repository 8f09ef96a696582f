/*
 * Keeps one AuthBrowserClient per IP address in a static dictionary that lives for the process, so
 * repeated requests to the same address reuse one client. GetAuthBrowserClient looks the address
 * up. On a miss it creates a client and registers it through Add, keyed by the client's IPAddress.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    internal static class AuthBrowserClientManager
    {
        private static Dictionary<string, AuthBrowserClient> s_Clients;

        static AuthBrowserClientManager()
        {
            s_Clients = new Dictionary<string, AuthBrowserClient>();
        }

        public static AuthBrowserClient GetAuthBrowserClient(string ipAddress)
        {
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }

            // Lookup uses the dictionary's default ordinal, case-sensitive string comparison, so
            // differently written forms of one address get separate clients.
            if (s_Clients.ContainsKey(ipAddress))
            {
                //登録済みのクライアントが存在する場合は、そのクライアントを返却する。
                return s_Clients[ipAddress];
            }

            //登録済みのクライアントが存在しない場合は、新規クライアントを作成し、返却する。
            var client = CreateAuthBrowserClient(ipAddress);
            Add(client);
            return client;
        }

        internal static void Add(AuthBrowserClient client)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            // Dictionary.Add throws ArgumentException if a client with the same IPAddress is
            // already registered.
            s_Clients.Add(client.IPAddress, client);
        }

        internal static AuthBrowserClient CreateAuthBrowserClient(string ipAddress)
        {
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }

            var client = new AuthBrowserClient(ipAddress);
            return client;
        }
    }
}
