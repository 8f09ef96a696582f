using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	/// <summary>
	/// Authentication workflows are the options available to the end user when they try to authenticate.
	/// </summary>
	public class AuthenticationWorkflows : IAuthenticationWorkflows
	{
		/// <summary>
		/// Non-arg constructor
		/// </summary>
		public AuthenticationWorkflows() { }

		/// <summary>
		/// Parameterized constructor
		/// </summary>
		/// <param name="authWorkFlows">This needs to be a string like: Card &amp; UserPassword</param>
		public AuthenticationWorkflows(string authWorkFlows)
		{
			// These are case-sensitive substring tests, so "Card & UserPassword" enables both. A
			// null string throws.
			IsProximityCardEnabled = authWorkFlows.Contains("Card");
			IsUserPasswordEnabled = authWorkFlows.Contains("UserPassword");
			// Only lower-case "cac" matches; "CAC" leaves this false.
			IsCacEnabled = authWorkFlows.Contains("cac");
		}
		/// <summary>
		/// Authentication Workflow present on authentication service and statistic service
		/// </summary>
		public bool IsProximityCardEnabled { get; set; }
		/// <summary>
		/// Authentication Workflow present on authentication service and statistic service
		/// </summary>
		public bool IsUserPasswordEnabled { get; set; }

		public bool IsCacEnabled { get; set; }
	}
}
