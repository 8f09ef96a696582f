namespace Mps.Client.Mfp.Solvimex.Deployment.Implementation
{
    public class SolvimexConstant
    {
        public SolvimexConstant()
        {
           
        }

        public static readonly string CopyJob = "CopyJob";
        public static readonly string PrintJob = "PrintJob";
        public static readonly string RemoteScan = "RemoteScan";
        public static readonly string StoreToLocalStorage = "StoreToLocalStorage";
        public static readonly string EwbAccess = "ewbAccess";
        public static readonly string BtnTarget = "Public";
        /// <summary>
        /// SolvimexEnvironment appends this to the web service base URL, so changing it moves the
        /// event service path.
        /// </summary>
        public static readonly string SolvimexVendor = "solvimex";
        public static readonly string SolvimexSdkSuccessMessage = "OperationSucceeded";
        public static readonly string UrlName = "Secure Print";
    }
}
