using System;
using System.Text;

/// <summary>
/// The encoding of saved keys and values: Base64 of UTF-8, plain and reversible. Text that it did
/// not make may throw or decode to other text; the callers catch that.
/// </summary>
public class CommonTools
{
	public static string EncodeString(string text)
	{
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
	}

	public static string EncodeString<T>(T value)
	{
		return EncodeString(value.ToString());
	}

	public static string DecodeString(string text)
	{
		return Encoding.UTF8.GetString(Convert.FromBase64String(text));
	}

	public static int DecodeStringToInt(string text, int fallback)
	{
		try
		{
			return int.Parse(DecodeString(text));
		}
		catch (Exception)
		{
			return fallback;
		}
	}
}
