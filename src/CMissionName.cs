/// <summary>
/// The mission lines of a map.
/// </summary>
public enum CMissionName
{
	MainLine
}
