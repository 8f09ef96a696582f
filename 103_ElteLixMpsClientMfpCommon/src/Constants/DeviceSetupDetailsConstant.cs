namespace ElteLix.Mps.Client.Mfp.Constants
{
	/// <summary>
	/// Keys of the setup details a deployment sends for a device.
	/// </summary>
	public static class DeviceSetupDetailsConstant
	{
		public const string DeviceAddress = "DeviceAddress";
		public const string DeviceId = "DeviceId";
		public const string WorkflowId = "WorkflowId";
		public const string DeviceUsername = "DeviceUsername";
		public const string DevicePassword = "DevicePassword";
		public const string DeviceMake = "DeviceMake";
		public const string PullPrintAppUri = "PullPrintAppUri";
		public const string StatisticsServiceUri = "StatisticsServiceUri";
		public const string WorkflowCard = "WorkflowCard";
		public const string WorkflowQr = "WorkflowQr";
		public const string WorkflowCredentials = "WorkflowCredentials";
		public const string CredentialType = "CredentialType";
		public const string CardReaderSupported = "CardReaderSupported";
		public const string HomeScreenButtonName = "HomeScreenButtonName";
		public const string HomeScreenButtonDescription = "HomeScreenButtonDescription";
		public const string SecureAssetToken = "SecureAssetToken";
		public const string ThemeName = "ThemeName";
	}
}
