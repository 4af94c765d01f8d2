/// <summary>
/// The client's part of the store's requests.
/// </summary>
public class IabController
{
	public const string VERSION = "100";

	/// <summary>
	/// The query suffix that tells the server this client's version.
	/// </summary>
	public static string URLAddString()
	{
		return "&ver=" + VERSION;
	}
}
