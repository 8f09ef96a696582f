using System.Diagnostics.CodeAnalysis;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Enums;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Constants
{
    /// <summary>
    /// Catalog of the known function versions, each built from a FunctionVersionType plus a major
    /// and a minor number; Undefined pairs the Unknown type with 0 and 0. The minor part is a
    /// separate whole number, not a decimal fraction, so SetupV41 is (Setup, 4, 1) and SetupV410 is
    /// (Setup, 4, 10), two different values. The constructor arguments decide what each field
    /// holds, so a new entry's name and summary have to match its numbers. Each type keeps its own
    /// list, and the lists differ: AuthenticationWithBrowser and PullPrintBrowser have 1.5 while
    /// Setup does not, and PullPrintBrowser goes from 4.2 to 4.5 to 4.8. Adding a version under one
    /// type never adds it under another. The fields are static readonly, so each one always refers
    /// to the same instance once the class is initialised. The CA1505 suppression stops the
    /// analyzer from reporting this class as unmaintainable code; it has no effect on how the class
    /// runs.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
    public class SupportedFunctionVersion
    {
        /// <summary>
        /// undefined version
        /// </summary>
        public static readonly FunctionVersion Undefined = new FunctionVersion(FunctionVersionType.Unknown, 0, 0);

        /// <summary>
        /// MPS consumer version 1.00
        /// </summary>
        public static readonly FunctionVersion SetupV10 = new FunctionVersion(FunctionVersionType.Setup, 1, 0);

        /// <summary>
        /// MPS consumer version 1.10
        /// </summary>
        public static readonly FunctionVersion SetupV11 = new FunctionVersion(FunctionVersionType.Setup, 1, 1);

        /// <summary>
        /// MPS consumer version 1.20
        /// </summary>
        public static readonly FunctionVersion SetupV12 = new FunctionVersion(FunctionVersionType.Setup, 1, 2);

        /// <summary>
        /// MPS consumer version 1.30
        /// </summary>
        public static readonly FunctionVersion SetupV13 = new FunctionVersion(FunctionVersionType.Setup, 1, 3);

        /// <summary>
        /// MSP consumer version 2.00
        /// </summary>
        public static readonly FunctionVersion SetupV20 = new FunctionVersion(FunctionVersionType.Setup, 2, 0);

        /// <summary>
        /// MSP consumer version 2.10
        /// </summary>
        public static readonly FunctionVersion SetupV21 = new FunctionVersion(FunctionVersionType.Setup, 2, 1);

        /// <summary>
        /// MSP consumer version 2.50
        /// </summary>
        public static readonly FunctionVersion SetupV25 = new FunctionVersion(FunctionVersionType.Setup, 2, 5);

        /// <summary>
        /// MSP consumer version 3.50
        /// </summary>
        public static readonly FunctionVersion SetupV35 = new FunctionVersion(FunctionVersionType.Setup, 3, 5);

        /// <summary>
        /// MSP consumer version 3.60
        /// </summary>
        public static readonly FunctionVersion SetupV36 = new FunctionVersion(FunctionVersionType.Setup, 3, 6);

        /// <summary>
        /// MSP consumer version 3.70
        /// </summary>
        public static readonly FunctionVersion SetupV37 = new FunctionVersion(FunctionVersionType.Setup, 3, 7);

        /// <summary>
        /// MSP consumer version 3.80
        /// </summary>
        public static readonly FunctionVersion SetupV38 = new FunctionVersion(FunctionVersionType.Setup, 3, 8);

        /// <summary>
        /// MSP consumer version 4.00
        /// </summary>
        public static readonly FunctionVersion SetupV40 = new FunctionVersion(FunctionVersionType.Setup, 4, 0);

        /// <summary>
        /// MSP consumer version 4.10
        /// </summary>
        public static readonly FunctionVersion SetupV41 = new FunctionVersion(FunctionVersionType.Setup, 4, 1);

        /// <summary>
        /// MSP consumer version 4.20
        /// </summary>
        public static readonly FunctionVersion SetupV42 = new FunctionVersion(FunctionVersionType.Setup, 4, 2);

        /// <summary>
        /// MSP consumer version 4.50
        /// </summary>
        public static readonly FunctionVersion SetupV45 = new FunctionVersion(FunctionVersionType.Setup, 4, 5);

        /// <summary>
        /// MSP consumer version 4.60
        /// </summary>
        public static readonly FunctionVersion SetupV46 = new FunctionVersion(FunctionVersionType.Setup, 4, 6);

        /// <summary>
        /// MSP consumer version 4.70
        /// </summary>
        public static readonly FunctionVersion SetupV47 = new FunctionVersion(FunctionVersionType.Setup, 4, 7);

        /// <summary>
        /// MSP consumer version 4.80
        /// </summary>
        public static readonly FunctionVersion SetupV48 = new FunctionVersion(FunctionVersionType.Setup, 4, 8);

        /// <summary>
        /// MSP consumer version 4.90
        /// </summary>
        public static readonly FunctionVersion SetupV49 = new FunctionVersion(FunctionVersionType.Setup, 4, 9);

        /// <summary>
        /// MSP consumer version 4.10
        /// </summary>
        public static readonly FunctionVersion SetupV410 = new FunctionVersion(FunctionVersionType.Setup, 4, 10);

        /// <summary>
        /// MSP consumer version 4.11
        /// </summary>
        public static readonly FunctionVersion SetupV411 = new FunctionVersion(FunctionVersionType.Setup, 4, 11);

        /// <summary>
        /// MSP consumer version 4.12
        /// </summary>
        public static readonly FunctionVersion SetupV412 = new FunctionVersion(FunctionVersionType.Setup, 4, 12);

        /// <summary>
        /// MSP consumer version 4.13
        /// </summary>
        public static readonly FunctionVersion SetupV413 = new FunctionVersion(FunctionVersionType.Setup, 4, 13);

        /// <summary>
        /// MSP consumer version 5.00
        /// </summary>
        public static readonly FunctionVersion SetupV50 = new FunctionVersion(FunctionVersionType.Setup, 5, 0);

        /// <summary>
        /// MSP consumer version 5.10
        /// </summary>
        public static readonly FunctionVersion SetupV51 = new FunctionVersion(FunctionVersionType.Setup, 5, 1);

        /// <summary>
        /// MSP consumer version 5.20
        /// </summary>
        public static readonly FunctionVersion SetupV52 = new FunctionVersion(FunctionVersionType.Setup, 5, 2);

        /// <summary>
        /// MPS consumer version 1.00
        /// </summary>
        public static readonly FunctionVersion AuthBrowser10 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 1, 0);

        /// <summary>
        /// MPS consumer version 1.10
        /// </summary>
        public static readonly FunctionVersion AuthBrowser11 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 1, 1);

        /// <summary>
        /// MPS consumer version 1.50
        /// </summary>
        public static readonly FunctionVersion AuthBrowser15 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 1, 5);

        /// <summary>
        /// MSP consumer version 3.50
        /// </summary>
        public static readonly FunctionVersion AuthBrowser35 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 3, 5);

        /// <summary>
        /// MSP consumer version 3.60
        /// </summary>
        public static readonly FunctionVersion AuthBrowser36 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 3, 6);

        /// <summary>
        /// MSP consumer version 3.70
        /// </summary>
        public static readonly FunctionVersion AuthBrowser37 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 3, 7);

        /// <summary>
        /// MSP consumer version 4.00
        /// </summary>
        public static readonly FunctionVersion AuthBrowser40 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 0);

        /// <summary>
        /// MSP consumer version 4.10
        /// </summary>
        public static readonly FunctionVersion AuthBrowser41 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 1);

        /// <summary>
        /// MSP consumer version 4.20
        /// </summary>
        public static readonly FunctionVersion AuthBrowser42 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 2);

        /// <summary>
        /// MSP consumer version 4.30
        /// </summary>
        public static readonly FunctionVersion AuthBrowser43 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 3);

        /// <summary>
        /// MSP consumer version 4.40
        /// </summary>
        public static readonly FunctionVersion AuthBrowser44 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 4);

        /// <summary>
        /// MSP consumer version 4.50
        /// </summary>
        public static readonly FunctionVersion AuthBrowser45 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 5);

        /// <summary>
        /// MSP consumer version 4.60
        /// </summary>
        public static readonly FunctionVersion AuthBrowser46 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 6);

        /// <summary>
        /// MSP consumer version 4.70
        /// </summary>
        public static readonly FunctionVersion AuthBrowser47 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 7);

        /// <summary>
        /// MSP consumer version 4.80
        /// </summary>
        public static readonly FunctionVersion AuthBrowser48 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 8);

        /// <summary>
        /// MSP consumer version 4.90
        /// </summary>
        public static readonly FunctionVersion AuthBrowser49 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 9);

        /// <summary>
        /// MSP consumer version 4.10
        /// </summary>
        public static readonly FunctionVersion AuthBrowser410 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 10);

        /// <summary>
        /// MSP consumer version 4.11
        /// </summary>
        public static readonly FunctionVersion AuthBrowser411 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 11);

        /// <summary>
        /// MSP consumer version 4.12
        /// </summary>
        public static readonly FunctionVersion AuthBrowser412 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 12);

        /// <summary>
        /// MSP consumer version 4.13
        /// </summary>
        public static readonly FunctionVersion AuthBrowser413 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 4, 13);

        /// <summary>
        /// MSP consumer version 5.00
        /// </summary>
        public static readonly FunctionVersion AuthBrowser50 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 5, 0);

        /// <summary>
        /// MSP consumer version 5.10
        /// </summary>
        public static readonly FunctionVersion AuthBrowser51 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 5, 1);

        /// <summary>
        /// MSP consumer version 5.20
        /// </summary>
        public static readonly FunctionVersion AuthBrowser52 = new FunctionVersion(FunctionVersionType.AuthenticationWithBrowser, 5, 2);

        /// <summary>
        /// MPS consumer version 1.00
        /// </summary>
        public static readonly FunctionVersion PullPrintBrowser10 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 1, 0);

        /// <summary>
        /// MPS consumer version 1.10
        /// </summary>
        public static readonly FunctionVersion PullPrintBrowser11 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 1, 1);

        /// <summary>
        /// MPS consumer version 1.50
        /// </summary>
        public static readonly FunctionVersion PullPrintBrowser15 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 1, 5);

        /// <summary>
        /// MSP consumer version 3.50
        /// </summary>
        public static readonly FunctionVersion PullPrintBrowser35 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 3, 5);

        /// <summary>
        /// MSP consumer version 3.60
        /// </summary>
        public static readonly FunctionVersion PullPrintBrowser36 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 3, 6);

        /// <summary>
        /// MSP consumer version 4.00
        /// </summary>
        public static readonly FunctionVersion PullPrintBrowser40 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 4, 0);

        /// <summary>
        /// MSP consumer version 4.10
        /// </summary>
        public static readonly FunctionVersion PullPrintBrowser41 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 4, 1);

        /// <summary>
        /// MSP consumer version 4.20
        /// </summary>
        public static readonly FunctionVersion PullPrintBrowser42 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 4, 2);

        /// <summary>
        /// MSP consumer version 4.50
        /// </summary>
        public static readonly FunctionVersion PullPrintBrowser45 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 4, 5);

        /// <summary>
        /// MSP consumer version 4.80
        /// </summary>
        public static readonly FunctionVersion PullPrintBrowser48 = new FunctionVersion(FunctionVersionType.PullPrintBrowser, 4, 8);
    }
}
