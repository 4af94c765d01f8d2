using System;

/// <summary>
/// The game server's address: the setting MAIN_SERVER, else port 8080 of this machine.
/// </summary>
public class WebURLUtil
{
	public static string MAIN_SERVER = Environment.GetEnvironmentVariable("MAIN_SERVER") ?? "http://localhost:8080/";
}
