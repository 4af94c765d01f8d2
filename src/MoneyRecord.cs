using System.Collections.Generic;

/// <summary>
/// A list of money movements, saved as JSON by MoneyRecords.
/// </summary>
public class MoneyRecord
{
	public List<RecordData> recordList = new List<RecordData>();

	/// <summary>
	/// The sum of the amounts whose time lies between the two (milliseconds as text), both ends
	/// included.
	/// </summary>
	public float GetRecord(string startTime, string endTime)
	{
		long start = long.Parse(startTime);
		long end = long.Parse(endTime);
		float amount = 0f;
		foreach (RecordData data in recordList)
		{
			long time = long.Parse(data.Time);
			if (time >= start && time <= end)
			{
				amount += float.Parse(data.Amount);
			}
		}
		return amount;
	}
}
