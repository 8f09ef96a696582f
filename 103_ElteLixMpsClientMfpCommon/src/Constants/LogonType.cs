namespace ElteLix.Mps.Client.Mfp.Constants
{
	/// <summary>
	/// How users sign in at a device panel: card, keyboard (user name and password), both or neither.
	/// </summary>
	public enum LogonType
	{
		None,
		Card,
		Keyboard,
		Both
	}
}
