/*
 * Localizes a string by name and culture string, with an optional brand that defaults to empty,
 * and turns an authentication exception into vendor-specific text.
 */
#nullable enable
using ElteLix.Mps.Client.Mfp.Constants;
using System;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IStringLocalizer
    {
        string GetString(string stringName, string cultureString, string brand = "");
        string GetAuthenticationErrorString(Exception exception, string cultureString, Vendor vendor);
    }
}
