namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	/// <summary>
	/// Read and written with XmlSerializer, which needs the public parameterless constructor and
	/// settable properties.
	/// </summary>
	public class LocalEnvironment : Interfaces.ILocalEnvironment
	{
		/// <summary>
		/// DNS: Fully qualified domain name
		/// Or if hosting machine is not on the domain: fqdn = hostname
		/// </summary>
		public string FullyQualifiedDomainName { get; set; } 
		/// <summary>
		/// DNS: Hostname
		/// </summary>
		public string Hostname { get; set; } 
		/// <summary>
		/// DNS: Domain name
		/// Or if hosting machine is not on the domain: domainName = ""
		/// </summary>
		public string DomainName { get; set; } 
	}
}
