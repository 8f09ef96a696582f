namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	/// <summary>
	/// Contents of App_Data\JobAttributes.xml.
	/// </summary>
	public class JobAttributes
	{
	}
}
