using Mps.Client.Mfp.Km.Commons.Enums;
using Mps.Client.Mfp.Km.Commons.Implementation;

namespace Mps.Client.Mfp.Km.Commons.Constants
{
    /// <summary>
    /// Known function versions, grouped by function type. Each entry pairs a type with a major and
    /// minor number.
    /// </summary>
    public class SupportedFunctionVersion
    {
        // Undefined is the lowest versions
        public static readonly FunctionVersion Undefined = new FunctionVersion(FunctionVersionType.Unknown, 0, 0);

        // Setup V1.0
        public static readonly FunctionVersion SetupV10 = new FunctionVersion(FunctionVersionType.Setup, 1, 0);
        // Setup V1.1
        public static readonly FunctionVersion SetupV11 = new FunctionVersion(FunctionVersionType.Setup, 1, 1);

        // Setup V1.2
        public static readonly FunctionVersion SetupV12 = new FunctionVersion(FunctionVersionType.Setup, 1, 2);

        // Setup V1.3
        public static readonly FunctionVersion SetupV13 = new FunctionVersion(FunctionVersionType.Setup, 1, 3);

        // Setup V2.0
        public static readonly FunctionVersion SetupV20 = new FunctionVersion(FunctionVersionType.Setup, 2, 0);

        // Setup V2.1
        public static readonly FunctionVersion SetupV21 = new FunctionVersion(FunctionVersionType.Setup, 2, 1);

        // Setup V2.5
        public static readonly FunctionVersion SetupV25 = new FunctionVersion(FunctionVersionType.Setup, 2, 5);

        // Setup V3.5
        public static readonly FunctionVersion SetupV35 = new FunctionVersion(FunctionVersionType.Setup, 3, 5);

        // Setup V3.6
        public static readonly FunctionVersion SetupV36 = new FunctionVersion(FunctionVersionType.Setup, 3, 6);

        // Setup V3.7
        public static readonly FunctionVersion SetupV37 = new FunctionVersion(FunctionVersionType.Setup, 3, 7);

        // Setup V3.8
        public static readonly FunctionVersion SetupV38 = new FunctionVersion(FunctionVersionType.Setup, 3, 8);

        // Setup V4.0
        public static readonly FunctionVersion SetupV40 = new FunctionVersion(FunctionVersionType.Setup, 4, 0);

        // Setup V4.1
        public static readonly FunctionVersion SetupV41 = new FunctionVersion(FunctionVersionType.Setup, 4, 1);

        // Setup V4.2
        public static readonly FunctionVersion SetupV42 = new FunctionVersion(FunctionVersionType.Setup, 4, 2);

        // Setup V4.5
        public static readonly FunctionVersion SetupV45 = new FunctionVersion(FunctionVersionType.Setup, 4, 5);

        // Setup V4.6
        public static readonly FunctionVersion SetupV46 = new FunctionVersion(FunctionVersionType.Setup, 4, 6);

        // Setup V4.7
        public static readonly FunctionVersion SetupV47 = new FunctionVersion(FunctionVersionType.Setup, 4, 7);

        // Setup V4.8
        public static readonly FunctionVersion SetupV48 = new FunctionVersion(FunctionVersionType.Setup, 4, 8);

        // Setup V4.9
        public static readonly FunctionVersion SetupV49 = new FunctionVersion(FunctionVersionType.Setup, 4, 9);

        // Setup V5.0 - V5.2 (the default setup function versions name 5.1 first, as 061 knows them)
        public static readonly FunctionVersion SetupV50 = new FunctionVersion(FunctionVersionType.Setup, 5, 0);
        public static readonly FunctionVersion SetupV51 = new FunctionVersion(FunctionVersionType.Setup, 5, 1);
        public static readonly FunctionVersion SetupV52 = new FunctionVersion(FunctionVersionType.Setup, 5, 2);

        // Authentication with Browser V1.0
        public static readonly FunctionVersion AuthBrowser10 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 1, 0);

        // Authentication with Browser V1.1
        public static readonly FunctionVersion AuthBrowser11 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 1, 1);

        // Authentication with Browser V1.5
        public static readonly FunctionVersion AuthBrowser15 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 1, 5);

        // Authentication with Browser V3.5
        public static readonly FunctionVersion AuthBrowser35 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 3, 5);

        // Authentication with Browser V3.6
        public static readonly FunctionVersion AuthBrowser36 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 3, 6);

        // Authentication with Browser V3.7
        public static readonly FunctionVersion AuthBrowser37 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 3, 7);

        // Authentication with Browser V4.0
        public static readonly FunctionVersion AuthBrowser40 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 0);

        // Authentication with Browser V4.1
        public static readonly FunctionVersion AuthBrowser41 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 1);

        // Authentication with Browser V4.2
        public static readonly FunctionVersion AuthBrowser42 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 2);

        // Authentication with Browser V4.3
        public static readonly FunctionVersion AuthBrowser43 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 3);

        // Authentication with Browser V4.4
        public static readonly FunctionVersion AuthBrowser44 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 4);

        // Authentication with Browser V4.5
        public static readonly FunctionVersion AuthBrowser45 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 5);

        // Authentication with Browser V4.6
        public static readonly FunctionVersion AuthBrowser46 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 6);

        // Authentication with Browser V4.7
        public static readonly FunctionVersion AuthBrowser47 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 7);

        // Authentication with Browser V4.8
        public static readonly FunctionVersion AuthBrowser48 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 8);

        // Authentication with Browser V4.9
        public static readonly FunctionVersion AuthBrowser49 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 9);

        // Pull Print Browser V1.0
        public static readonly FunctionVersion PullPrintBrowser10 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 1, 0);

        // Pull Print Browser V1.1
        public static readonly FunctionVersion PullPrintBrowser11 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 1, 1);

        // Pull Print Browser V1.5
        public static readonly FunctionVersion PullPrintBrowser15 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 1, 5);

        // Pull Print Browser V3.5
        public static readonly FunctionVersion PullPrintBrowser35 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 3, 5);

        // Pull Print Browser V3.6
        public static readonly FunctionVersion PullPrintBrowser36 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 3, 6);

        // Pull Print Browser V4.0
        public static readonly FunctionVersion PullPrintBrowser40 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 4, 0);

        // Pull Print Browser V4.1
        public static readonly FunctionVersion PullPrintBrowser41 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 4, 1);

        // Pull Print Browser V4.2
        public static readonly FunctionVersion PullPrintBrowser42 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 4, 2);

        // Pull Print Browser V4.5
        public static readonly FunctionVersion PullPrintBrowser45 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 4, 5);

        // Pull Print Browser V4.8
        public static readonly FunctionVersion PullPrintBrowser48 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 4, 8);
    }
}
