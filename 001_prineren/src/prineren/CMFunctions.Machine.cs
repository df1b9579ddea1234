using System;

namespace prineren;

public partial class CMFunctions
{
	/// <summary>
	/// Packs a version "a.b.c.d" into one number, a byte for each part from the highest byte down.
	/// With threeParts the version has three parts and the last one fills the two low bytes.
	/// </summary>
	public static uint ToVersionNumber(string version, bool threeParts)
	{
		string[] parts = (version ?? "").Split('.');
		uint number = 0u;
		for (int i = 0; i < 4; i++)
		{
			uint.TryParse(i < parts.Length ? parts[i].Trim() : "0", out uint part);
			number = threeParts && i == 2 ? (number << 16) | (part & 0xFFFF) : (number << 8) | (part & 0xFF);
			if (threeParts && i == 2)
			{
				break;
			}
		}
		return number;
	}

	public static string GetWindowsVerInfoString()
	{
		return Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? " 64-bit" : " 32-bit");
	}
}
