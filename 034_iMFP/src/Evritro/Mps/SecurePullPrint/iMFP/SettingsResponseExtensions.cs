using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Evritro.Mps.SecurePullPrint.iMFP;

/// <summary>
/// Applies the per-field protection from the service settings to user names and domains.
/// </summary>
public static class SettingsResponseExtensions
{
    /// <summary>
    /// Gets the protection setting for the specified field.
    /// </summary>
    /// <param name="settings">
    /// The settings object.
    /// </param>
    /// <param name="field">
    /// The field name.
    /// </param>
    /// <param name="value">
    /// The field value.
    /// </param>
    /// <returns>
    /// The protected field value.
    /// </returns>
    public static string? ProtectField(this DataService.Models.SettingsResponse settings, string field, string? value)
    {
        // Fields with no entry are treated as "None" and returned unchanged.
        var protection = settings.FieldProtection.ContainsKey(field) ? settings.FieldProtection[field] : "None";

        // Only the exact, case-sensitive "Hashed" setting hashes; any other protection value
        // leaves the value as given.
        return protection switch
        {
            "Hashed" => HashValue(value),
            _ => value
        };
    }

    /// <summary>
    /// Gets the protection setting for the user name.
    /// </summary>
    /// <param name="settings">
    /// The settings object.
    /// </param>
    /// <param name="value">
    /// The user name.
    /// </param>
    /// <returns>
    /// The protected user name.
    /// </returns>
    public static string? ProtectUserName(this DataService.Models.SettingsResponse settings, string? value) =>
        ProtectField(settings, "User.Name", value);

    /// <summary>
    /// Gets the protection setting for the user domain.
    /// </summary>
    /// <param name="settings">
    /// The settings object.
    /// </param>
    /// <param name="value">
    /// The user domain.
    /// </param>
    /// <returns>
    /// The protected user domain.
    /// </returns>
    public static string? ProtectUserDomain(this DataService.Models.SettingsResponse settings, string? value) =>
        ProtectField(settings, "User.Domain", value);

    /// <summary>
    /// Gets the hashed value.
    /// </summary>
    /// <param name="value">
    /// The value to hash.
    /// </param>
    /// <returns>
    /// The hash of the value, unless it started with hash already.
    /// </returns>
    private static string? HashValue(string? value)
    {
        // Values already carrying the prefix, in any casing, pass through unchanged, so hashing
        // twice yields the same result; null and empty stay as they are.
        if (string.IsNullOrEmpty(value) || value.StartsWith("Hash-SHA1:", StringComparison.OrdinalIgnoreCase))
        {
            return value;
        }
        using var sha1 = new SHA1CryptoServiceProvider();
        byte[] bytes = sha1.ComputeHash(Encoding.UTF8.GetBytes(value));
        // Only the first 12 of SHA-1's 20 bytes are kept, so the Base64 text is always 16
        // characters, e.g. "Hash-SHA1:" plus 16 characters.
        return $"Hash-SHA1:{Convert.ToBase64String(bytes.Take(12).ToArray())}";
    }
}
