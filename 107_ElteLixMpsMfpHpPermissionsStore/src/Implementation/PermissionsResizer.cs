/*
 * Converts between a full permission set and the JSON of the entries that are not defaults.
 * Entries are matched by id, ignoring case. Removing uses a set difference against the defaults,
 * and adding uses a union that places the defaults first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using OXPd.Service.Authorization;
using ElteLix.Mps.Mfp.Hp.PermissionsStore.Interfaces;

namespace ElteLix.Mps.Mfp.Hp.PermissionsStore.Implementation
{
    public class PermissionsResizer : IPermissionsResizer
    {
        public class PermissionEqualityComparator : EqualityComparer<Permission>
        {

            public override bool Equals(Permission x, Permission y)
            {
                // Either argument being null counts as unequal, even when both are null.
                if (y == null || x == null) return false;
                return x.id.ToLower().Equals(y.id.ToLower());
            }

            public override int GetHashCode(Permission obj)
            {
                // Lower-casing the id here keeps the hash consistent with Equals, and a null id
                // hashes to 0.
                return obj.id?.ToLower().GetHashCode() ?? 0;
            }
        }

        public string RemoveHpPermissionsFromPermissionSet(Permission[] allPermissions)
        {
            var permissionsWithoutHp = JsonConvert.DeserializeObject<Permission[]>(Constants.DefaultPermissions);
            // Except also drops duplicates from the input. For example, the ids "Copy", "copy" and
            // "X", with "copy" among the defaults, leave only "X".
            var thirdPartyPermissions = allPermissions.Except(permissionsWithoutHp, new PermissionEqualityComparator());
            return JsonConvert.SerializeObject(thirdPartyPermissions);
            
        }

        public string AddHpPermissionsToPermissionSet(string thirdPartyPermissionsAsJson)
        {
            var thirdPartyPermissions = JsonConvert.DeserializeObject<Permission[]>(thirdPartyPermissionsAsJson);
            var defaultPermissions = JsonConvert.DeserializeObject<Permission[]>(Constants.DefaultPermissions);
            // When an id appears in both sets, the default entry is kept and the third-party
            // duplicate is dropped.
            return JsonConvert.SerializeObject(defaultPermissions.Union(thirdPartyPermissions, new PermissionEqualityComparator()));
        }
    }
}
