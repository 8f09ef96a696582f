/*
 * Converts between the text form of a function version (the ApplicationType, Major and Minor
 * strings of a FunctionVersion) and the fixed EnumVersion table, and answers whether a given
 * version appears in that table. ToEnumVersion is the single lookup: it compares the three strings
 * against every known pair and returns Undefine when none matches. Both IsSupportedFunctionVersion
 * overloads reduce their input to a FunctionVersion and report supported exactly when that lookup
 * gives anything other than Undefine. ToFunctionVersion is the reverse mapping and produces the
 * same strings the lookup tests for. An instance keeps the FunctionVersion taken from a
 * FunctionVersionSetting when it is built, and its Version property runs the lookup again on every
 * read.
 */
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary
{
	internal class FunctionVersionManager
	{
		/// <summary>
		/// Each member other than Undefine pairs with exactly one ApplicationType/Major/Minor
		/// triple in ToEnumVersion and ToFunctionVersion, so adding a member needs a matching
		/// branch in both methods, or it will never be returned by the lookup and will convert to
		/// null.
		/// </summary>
		public enum EnumVersion
		{
			/// <summary>
			/// Result of ToEnumVersion for a null or unlisted version; as the first member it has
			/// value 0, so default(EnumVersion) is Undefine and ToFunctionVersion turns it into
			/// null.
			/// </summary>
			Undefine,
            /// <summary>
            /// Members named Auth map to ApplicationType "5"; the list has gaps (no 3_0, 4_3 or
            /// 4_4), so those triples are reported as unsupported.
            /// </summary>
            Auth1_0,
            Auth1_1,
            Auth2_0,
            Auth2_1,
            Auth2_5,
            Auth3_5,
            Auth3_6,
            Auth3_7,
            Auth4_0,
            Auth4_1,
            Auth4_2,
            Auth4_5,
            Auth4_6,
            Auth4_7,
            Auth4_8,
            Auth4_9,
            Auth4_10,
            Auth4_11,
            Auth4_12,
            Auth4_13,
            Auth5_0,
            Auth5_1,
            /// <summary>
            /// Members named AuthBrowser map to ApplicationType "7"; this list is not the same as
            /// the Auth one, for example it has 1_5 but no 2_x, 4_6 or 4_12, so "7","4","6" gives
            /// Undefine while "5","4","6" gives Auth4_6.
            /// </summary>
            AuthBrowser1_0,
            AuthBrowser1_1,
            AuthBrowser1_5,
            AuthBrowser3_5,
            AuthBrowser3_6,
            AuthBrowser3_7,
            AuthBrowser4_0,
            AuthBrowser4_1,
            AuthBrowser4_2,
            AuthBrowser4_5,
            AuthBrowser4_7,
            AuthBrowser4_8,
            AuthBrowser4_9,
            AuthBrowser4_10,
            AuthBrowser4_11,
            AuthBrowser4_13,
            AuthBrowser5_0,
            AuthBrowser5_1
		}

		/// <summary>
		/// Stays null when the constructor receives a null setting, in which case Version reports
		/// Undefine; the field is never reassigned after construction.
		/// </summary>
		FunctionVersion m_FuncsionVersion;

		/// <summary>
		/// Private, so callers cannot create an instance without going through the three-argument
		/// constructor.
		/// </summary>
		private FunctionVersionManager()
		{
		}

		/// <summary>
		/// Of the arguments, only functionVersionSetting is read; its FunctionVersion becomes the
		/// value that Version converts.
		/// </summary>
		public FunctionVersionManager(FunctionVersionSetting functionVersionSetting,  ReceiveFunctionVersionType receiveFunctionVersionType, ReceiveFunctionVersionList receiveFunctionVersionList)
		{
			// A null setting is accepted instead of throwing; the manager then behaves as if no
			// known version was set.
			if (functionVersionSetting != null)
			{
				m_FuncsionVersion = functionVersionSetting.FunctionVersion;
			}
		}

		/// <summary>
		/// Check Function has the version of the array
		/// </summary>
		/// <param name="version">version list</param>
		/// <returns></returns>
		public static bool IsSupportedFunctionVersion(FunctionVersion version)
		{
			// Early exit for null; ToEnumVersion would also map null to Undefine, so the result is
			// the same either way.
			if (version == null) { return false; }

			// Supported means the triple is listed exactly; for example ApplicationType "5", Major
			// "4", Minor "3" reaches the final return of ToEnumVersion, gets Undefine, and this
			// method returns false.
			if (ToEnumVersion(version) == EnumVersion.Undefine)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Function has the version is the return Check if
		/// </summary>
		/// <param name="info">Function</param>
		/// <returns>When you have a certain version true</returns>
		public static bool IsSupportedFunctionVersion(FunctionInfo info)
		{
			// Only info itself is checked for null here; the version data is read from info.Type
			// and info.FunctionVersion in the following lines.
			if (info == null) { return false; }

            // Builds a temporary FunctionVersion so this overload can reuse the same string lookup
            // as the other one; Special is left unset because ToEnumVersion does not look at it.
            FunctionVersion cVer = new FunctionVersion();
            // The lookup compares text, so a match depends on the ToString result of info.Type
            // being exactly "5" or "7".
            cVer.ApplicationType = info.Type.ToString();
            // Major and Minor are turned into text with ToString, so a numeric major of 4 and
            // minor of 10 become "4" and "10", which match the Auth4_10 branch when the type text
            // is "5".
            cVer.Major = info.FunctionVersion.Major.ToString();
            cVer.Minor = info.FunctionVersion.Minor.ToString();

            // Same rule as the other overload: anything that maps to Undefine counts as
            // unsupported.
            if (ToEnumVersion(cVer) == EnumVersion.Undefine)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Feature version is converted to the corresponding enum
		/// </summary>
		/// <param name="version">Create Transfer Job conversion source version information</param>
		/// <returns>version</returns>
		public static FunctionVersionManager.EnumVersion ToEnumVersion(FunctionVersion version)
		{
			// A null version is treated like an unknown one rather than raising an error.
			if(version == null) { return EnumVersion.Undefine; }

            // Each test uses string ==, which is an exact, case-sensitive ordinal comparison with
            // no trimming or number parsing, so "04", " 4" or "4.0" never match; a null field just
            // fails the test. Every triple below is different from the others, so only one branch
            // can match and the order of the tests does not change the result.
            if ((version.ApplicationType == "5") && (version.Major == "1") && (version.Minor == "0"))
            {
                return EnumVersion.Auth1_0;
            }
            if ((version.ApplicationType == "5") && (version.Major == "1") && (version.Minor == "1"))
            {
                return EnumVersion.Auth1_1;
            }
            if ((version.ApplicationType == "5") && (version.Major == "2") && (version.Minor == "0"))
            {
                return EnumVersion.Auth2_0;
            }
            if ((version.ApplicationType == "5") && (version.Major == "2") && (version.Minor == "1"))
            {
                return EnumVersion.Auth2_1;
            }
            if ((version.ApplicationType == "5") && (version.Major == "2") && (version.Minor == "5"))
            {
                return EnumVersion.Auth2_5;
            }
            if ((version.ApplicationType == "5") && (version.Major == "3") && (version.Minor == "5"))
            {
                return EnumVersion.Auth3_5;
            }
            if ((version.ApplicationType == "5") && (version.Major == "3") && (version.Minor == "6"))
            {
                return EnumVersion.Auth3_6;
            }
            if ((version.ApplicationType == "5") && (version.Major == "3") && (version.Minor == "7"))
            {
                return EnumVersion.Auth3_7;
            }
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "0"))
            {
                return EnumVersion.Auth4_0;
            }
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "1"))
            {
                return EnumVersion.Auth4_1;
            }
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "2"))
            {
                return EnumVersion.Auth4_2;
            }
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "5"))
            {
                return EnumVersion.Auth4_5;
            }
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "6"))
            {
                return EnumVersion.Auth4_6;
            }
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "7"))
            {
                return EnumVersion.Auth4_7;
            }
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "8"))
            {
                return EnumVersion.Auth4_8;
            }
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "9"))
            {
                return EnumVersion.Auth4_9;
            }
            // Minor "10" is matched as text, not as a number, so there is no ordering between
            // versions here; Auth4_10 is not treated as later than Auth4_9, it is just a different
            // entry.
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "10"))
            {
                return EnumVersion.Auth4_10;
            }
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "11"))
            {
                return EnumVersion.Auth4_11;
            }
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "12"))
            {
                return EnumVersion.Auth4_12;
            }
            if ((version.ApplicationType == "5") && (version.Major == "4") && (version.Minor == "13"))
            {
                return EnumVersion.Auth4_13;
            }
            if ((version.ApplicationType == "5") && (version.Major == "5") && (version.Minor == "0"))
            {
                return EnumVersion.Auth5_0;
            }
            if ((version.ApplicationType == "5") && (version.Major == "5") && (version.Minor == "1"))
            {
                return EnumVersion.Auth5_1;
            }
            // From here on the ApplicationType must be "7"; the same Major/Minor pair under "5"
            // was already handled above and returned an Auth member.
            if ((version.ApplicationType == "7") && (version.Major == "1") && (version.Minor == "0"))
            {
                return EnumVersion.AuthBrowser1_0;
            }
            if ((version.ApplicationType == "7") && (version.Major == "1") && (version.Minor == "1"))
            {
                return EnumVersion.AuthBrowser1_1;
            }
            if ((version.ApplicationType == "7") && (version.Major == "1") && (version.Minor == "5"))
            {
                return EnumVersion.AuthBrowser1_5;
            }
            if ((version.ApplicationType == "7") && (version.Major == "3") && (version.Minor == "5"))
            {
                return EnumVersion.AuthBrowser3_5;
            }
            if ((version.ApplicationType == "7") && (version.Major == "3") && (version.Minor == "6"))
            {
                return EnumVersion.AuthBrowser3_6;
            }
            if ((version.ApplicationType == "7") && (version.Major == "3") && (version.Minor == "7"))
            {
                return EnumVersion.AuthBrowser3_7;
            }
            if ((version.ApplicationType == "7") && (version.Major == "4") && (version.Minor == "0"))
            {
                return EnumVersion.AuthBrowser4_0;
            }
            if ((version.ApplicationType == "7") && (version.Major == "4") && (version.Minor == "1"))
            {
                return EnumVersion.AuthBrowser4_1;
            }
            if ((version.ApplicationType == "7") && (version.Major == "4") && (version.Minor == "2"))
            {
                return EnumVersion.AuthBrowser4_2;
            }
            if ((version.ApplicationType == "7") && (version.Major == "4") && (version.Minor == "5"))
            {
                return EnumVersion.AuthBrowser4_5;
            }
            if ((version.ApplicationType == "7") && (version.Major == "4") && (version.Minor == "7"))
            {
                return EnumVersion.AuthBrowser4_7;
            }
            if ((version.ApplicationType == "7") && (version.Major == "4") && (version.Minor == "8"))
            {
                return EnumVersion.AuthBrowser4_8;
            }
            if ((version.ApplicationType == "7") && (version.Major == "4") && (version.Minor == "9"))
            {
                return EnumVersion.AuthBrowser4_9;
            }
            if ((version.ApplicationType == "7") && (version.Major == "4") && (version.Minor == "10"))
            {
                return EnumVersion.AuthBrowser4_10;
            }
            if ((version.ApplicationType == "7") && (version.Major == "4") && (version.Minor == "11"))
            {
                return EnumVersion.AuthBrowser4_11;
            }
            // There is no "7","4","12" branch before this one, so that triple falls through to
            // Undefine.
            if ((version.ApplicationType == "7") && (version.Major == "4") && (version.Minor == "13"))
            {
                return EnumVersion.AuthBrowser4_13;
            }
            if ((version.ApplicationType == "7") && (version.Major == "5") && (version.Minor == "0"))
            {
                return EnumVersion.AuthBrowser5_0;
            }
            if ((version.ApplicationType == "7") && (version.Major == "5") && (version.Minor == "1"))
            {
                return EnumVersion.AuthBrowser5_1;
            }

            // Reached when no branch matched, including when any of the three strings is null or
            // when ApplicationType is something other than "5" or "7".
            return EnumVersion.Undefine;
		}

		/// <summary>
		/// Functions that you have to convert the enum version information system
		/// </summary>
		/// <param name="version">Function the version information</param>
		/// <returns>Create Transfer Job version</returns>
		public static FunctionVersion ToFunctionVersion(FunctionVersionManager.EnumVersion version)
		{
			// A new instance is created on every call, so callers can change the result without
			// affecting later calls.
			FunctionVersion ret = new FunctionVersion();
            // Each case writes the same strings that the matching ToEnumVersion branch tests for,
            // so for every member except Undefine, ToEnumVersion(ToFunctionVersion(x)) gives x
            // back; for example Auth4_10 becomes "5","4","10" and is looked up as Auth4_10 again.
            switch(version)
            {
                case EnumVersion.Auth1_0:
                    ret.ApplicationType = "5";
                    ret.Major = "1";
                    ret.Minor = "0";
                    // Special is always set to the empty string; ToEnumVersion ignores Special, so
                    // this value does not affect the round trip.
                    ret.Special = "";
                    break;
                case EnumVersion.Auth1_1:
                    ret.ApplicationType = "5";
                    ret.Major = "1";
                    ret.Minor = "1";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth2_0:
                    ret.ApplicationType = "5";
                    ret.Major = "2";
                    ret.Minor = "0";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth2_1:
                    ret.ApplicationType = "5";
                    ret.Major = "2";
                    ret.Minor = "1";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth2_5:
                    ret.ApplicationType = "5";
                    ret.Major = "2";
                    ret.Minor = "5";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth3_5:
                    ret.ApplicationType = "5";
                    ret.Major = "3";
                    ret.Minor = "5";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth3_6:
                    ret.ApplicationType = "5";
                    ret.Major = "3";
                    ret.Minor = "6";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth3_7:
                    ret.ApplicationType = "5";
                    ret.Major = "3";
                    ret.Minor = "7";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_0:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "0";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_1:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "1";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_2:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "2";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_5:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "5";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_6:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "6";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_7:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "7";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_8:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "8";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_9:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "9";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_10:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "10";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_11:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "11";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_12:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "12";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth4_13:
                    ret.ApplicationType = "5";
                    ret.Major = "4";
                    ret.Minor = "13";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth5_0:
                    ret.ApplicationType = "5";
                    ret.Major = "5";
                    ret.Minor = "0";
                    ret.Special = "";
                    break;
                case EnumVersion.Auth5_1:
                    ret.ApplicationType = "5";
                    ret.Major = "5";
                    ret.Minor = "1";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser1_0:
                    ret.ApplicationType = "7";
                    ret.Major = "1";
                    ret.Minor = "0";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser1_1:
                    ret.ApplicationType = "7";
                    ret.Major = "1";
                    ret.Minor = "1";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser1_5:
                    ret.ApplicationType = "7";
                    ret.Major = "1";
                    ret.Minor = "5";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser3_5:
                    ret.ApplicationType = "7";
                    ret.Major = "3";
                    ret.Minor = "5";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser3_6:
                    ret.ApplicationType = "7";
                    ret.Major = "3";
                    ret.Minor = "6";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser3_7:
                    ret.ApplicationType = "7";
                    ret.Major = "3";
                    ret.Minor = "7";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser4_0:
                    ret.ApplicationType = "7";
                    ret.Major = "4";
                    ret.Minor = "0";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser4_1:
                    ret.ApplicationType = "7";
                    ret.Major = "4";
                    ret.Minor = "1";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser4_2:
                    ret.ApplicationType = "7";
                    ret.Major = "4";
                    ret.Minor = "2";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser4_5:
                    ret.ApplicationType = "7";
                    ret.Major = "4";
                    ret.Minor = "5";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser4_7:
                    ret.ApplicationType = "7";
                    ret.Major = "4";
                    ret.Minor = "7";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser4_8:
                    ret.ApplicationType = "7";
                    ret.Major = "4";
                    ret.Minor = "8";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser4_9:
                    ret.ApplicationType = "7";
                    ret.Major = "4";
                    ret.Minor = "9";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser4_10:
                    ret.ApplicationType = "7";
                    ret.Major = "4";
                    ret.Minor = "10";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser4_11:
                    ret.ApplicationType = "7";
                    ret.Major = "4";
                    ret.Minor = "11";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser4_13:
                    ret.ApplicationType = "7";
                    ret.Major = "4";
                    ret.Minor = "13";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser5_0:
                    ret.ApplicationType = "7";
                    ret.Major = "5";
                    ret.Minor = "0";
                    ret.Special = "";
                    break;
                case EnumVersion.AuthBrowser5_1:
                    ret.ApplicationType = "7";
                    ret.Major = "5";
                    ret.Minor = "1";
                    ret.Special = "";
                    break;
                // Covers Undefine and any integer cast to EnumVersion that is not a declared
                // member, for example (EnumVersion)999; the object created above is dropped and
                // null is returned, so callers must check for null before using the result.
                default:
                    ret = null;
                    break;
            }
			return ret;
		}

		/// <summary>
		/// 認証バージョンを取得する
		/// </summary>
		public EnumVersion Version
		{
			// Recomputed on each read rather than stored, so it always reflects the
			// FunctionVersion object that m_FuncsionVersion points to; a null field or an unlisted
			// triple gives Undefine.
			get { return FunctionVersionManager.ToEnumVersion(m_FuncsionVersion); }
		}

	}

}
