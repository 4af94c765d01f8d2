/// <summary>
/// One money movement: when (milliseconds as text) and how much.
/// </summary>
public class RecordData
{
	public string Time;
	public string Amount;
}
