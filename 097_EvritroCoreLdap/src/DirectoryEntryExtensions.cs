/*
 * Reads the first value of a named property from a directory entry as a string, throwing
 * KeyNotFoundException when the entry lacks that property.
 */
namespace Evritro.Core.Ldap
{
    using System;
    using System.Collections.Generic;
    using System.DirectoryServices;
    using System.DirectoryServices.Protocols;
    using System.Linq;

    public static class DirectoryEntryExtensions
    {
        public static string ExtractProperty(this DirectoryEntry entry, string v)
        {
            if (!entry.Properties.Contains(v))
            {
                throw new KeyNotFoundException($"Missing key {v}");
            }

            return entry.Properties[v][0].ToString();
        }
    }
}
