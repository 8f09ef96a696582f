/*
 * Models a device function version as a function type plus major and minor numbers, built either
 * from the enum or from the type name reported as text. Equality requires all three fields to
 * match, while IsNewerThan orders by major then minor and ignores the type. ToString gives a
 * log-style description and ToTextString a bare dotted number. GetSetupOpenApiFunctionVersionType
 * tests the SupportedFunctionVersion constants one by one with Equals to translate a known setup
 * version into the SDK's SetupFunctionVersionType, falling back to Undefined.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Constants;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Enums;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    public class FunctionVersion : IEquatable<FunctionVersion>
    {
        /// <summary>
        /// Fields are readonly, so an instance never changes after construction; represent another
        /// version with a new instance.
        /// </summary>
        public readonly FunctionVersionType Type;
        public readonly int MajorFunctionVersion;
        public readonly int MinorFunctionVersion;

        /// <summary>
        /// Stores the values as given without range checks; zero or negative numbers are accepted.
        /// </summary>
        public FunctionVersion(FunctionVersionType type, int major, int minor)
        {
            Type = type;
            MajorFunctionVersion = major;
            MinorFunctionVersion = minor;
        }

        /// <summary>
        /// Type text goes through GetFunctionVersionType, so an unrecognized or differently cased
        /// name yields FunctionVersionType.Unknown rather than an error.
        /// </summary>
        public FunctionVersion(string type, int major, int minor)
        {
            Type = GetFunctionVersionType(type);
            MajorFunctionVersion = major;
            MinorFunctionVersion = minor;
        }

        public bool Equals(FunctionVersion other)
        {
            // Value equality over type, major and minor; two separately built Setup 5.1 instances
            // compare equal.
            return Type == other.Type && MajorFunctionVersion == other.MajorFunctionVersion &&
                   MinorFunctionVersion == other.MinorFunctionVersion;
        }

        public bool IsNewerThan(FunctionVersion compare)
        {
            // Only the numbers are compared, never Type: 5.2 is newer than 5.1 and than 4.13,
            // while 5.1 is not newer than 5.1.
            return (MajorFunctionVersion > compare.MajorFunctionVersion) ||
                   (MajorFunctionVersion == compare.MajorFunctionVersion &&
                   MinorFunctionVersion > compare.MinorFunctionVersion);
        }

        public override string ToString()
        {
            // Produces text such as "Type Setup, Version 5.1" using the enum name, meant for
            // descriptions rather than display of the bare number.
            return string.Format("Type {0}, Version {1}.{2}", Type, MajorFunctionVersion, MinorFunctionVersion);
        }

        public string ToTextString()
        {
            // A major number of zero yields an empty string whatever the minor is, so 0.7 prints
            // as nothing while 4.13 prints as "4.13".
            if(MajorFunctionVersion == 0)
            {
                return string.Empty;
            }
            return string.Format("{0}.{1}", MajorFunctionVersion, MinorFunctionVersion);
        }

        public SetupFunctionVersionType GetSetupOpenApiFunctionVersionType()
        {
            // Starts at Undefined so a version matching none of the constants below is returned as
            // Undefined.
            var apiVersion = SetupFunctionVersionType.Undefined;

            // Checks run from newest to oldest and the first constant equal in type, major and
            // minor wins; supporting another version needs both a constant and a branch here.
            if (Equals(SupportedFunctionVersion.SetupV52))
            {
                apiVersion = SetupFunctionVersionType.SetupV52;
            }
            else if (Equals(SupportedFunctionVersion.SetupV51))
            {
                apiVersion = SetupFunctionVersionType.SetupV51;
            }
            else if (Equals(SupportedFunctionVersion.SetupV50))
            {
                apiVersion = SetupFunctionVersionType.SetupV50;
            }
            else if (Equals(SupportedFunctionVersion.SetupV413))
            {
                apiVersion = SetupFunctionVersionType.SetupV413;
            }
            else if (Equals(SupportedFunctionVersion.SetupV412))
            {
                apiVersion = SetupFunctionVersionType.SetupV412;
            }
            else if (Equals(SupportedFunctionVersion.SetupV411))
            {
                apiVersion = SetupFunctionVersionType.SetupV411;
            }
            else if (Equals(SupportedFunctionVersion.SetupV410))
            {
                apiVersion = SetupFunctionVersionType.SetupV410;
            }
            else if (Equals(SupportedFunctionVersion.SetupV49))
            {
                apiVersion = SetupFunctionVersionType.SetupV49;
            }
            else if (Equals(SupportedFunctionVersion.SetupV48))
            {
                apiVersion = SetupFunctionVersionType.SetupV48;
            }
            else if (Equals(SupportedFunctionVersion.SetupV47))
            {
                apiVersion = SetupFunctionVersionType.SetupV47;
            }
            else if (Equals(SupportedFunctionVersion.SetupV46))
            {
                apiVersion = SetupFunctionVersionType.SetupV46;
            }
            else if (Equals(SupportedFunctionVersion.SetupV45))
            {
                apiVersion = SetupFunctionVersionType.SetupV45;
            }
            else if (Equals(SupportedFunctionVersion.SetupV42))
            {
                apiVersion = SetupFunctionVersionType.SetupV42;
            }
            else if (Equals(SupportedFunctionVersion.SetupV41))
            {
                apiVersion = SetupFunctionVersionType.SetupV41;
            }
            else if (Equals(SupportedFunctionVersion.SetupV40))
            {
                apiVersion = SetupFunctionVersionType.SetupV40;
            }
            else if (Equals(SupportedFunctionVersion.SetupV38))
            {
                apiVersion = SetupFunctionVersionType.SetupV38;
            }
            else if (Equals(SupportedFunctionVersion.SetupV37))
            {
                apiVersion = SetupFunctionVersionType.SetupV37;
            }
            else if (Equals(SupportedFunctionVersion.SetupV36))
            {
                apiVersion = SetupFunctionVersionType.SetupV36;
            }
            else if (Equals(SupportedFunctionVersion.SetupV35))
            {
                apiVersion = SetupFunctionVersionType.SetupV35;
            }
            else if (Equals(SupportedFunctionVersion.SetupV25))
            {
                apiVersion = SetupFunctionVersionType.SetupV25;
            }
            else if (Equals(SupportedFunctionVersion.SetupV21))
            {
                apiVersion = SetupFunctionVersionType.SetupV21;
            }
            else if (Equals(SupportedFunctionVersion.SetupV20))
            {
                apiVersion = SetupFunctionVersionType.SetupV20;
            }
            else if (Equals(SupportedFunctionVersion.SetupV13))
            {
                apiVersion = SetupFunctionVersionType.SetupV13;
            }
            else if (Equals(SupportedFunctionVersion.SetupV12))
            {
                apiVersion = SetupFunctionVersionType.SetupV12;
            }
            else if (Equals(SupportedFunctionVersion.SetupV11))
            {
                apiVersion = SetupFunctionVersionType.SetupV11;
            }

            return apiVersion;
        }

        private static FunctionVersionType GetFunctionVersionType(string functionVersionTypeName)
        {
            // Exact, case-sensitive match on the reported name; a null string also falls through
            // to the default branch.
            switch (functionVersionTypeName)
            {
                case "Setup":
                    return FunctionVersionType.Setup;
                case "Authentication":
                    return FunctionVersionType.Authentication;
                case "PullPrint":
                    return FunctionVersionType.PullPrint;
                // Browser variants are told apart by their full text, so "Authentication" and
                // "Authentication with Browser" map to different types.
                case "Authentication with Browser":
                    return FunctionVersionType.AuthenticationWithBrowser;
                case "BrowserGeneral":
                    return FunctionVersionType.GeneralBrowser;
                case "PullPrint with Browser":
                    return FunctionVersionType.PullPrintBrowser;
                case "Scan to Application with Browser":
                    return FunctionVersionType.ScanToAppBrowser;
                // Any other text, including names of functions not listed here, maps to Unknown
                // instead of throwing.
                default:
                    return FunctionVersionType.Unknown;
            }
        }
    }
}
