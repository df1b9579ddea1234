/*
 * Static helpers over native routines: a version-string parser overload, a checksum read and
 * password generation.
 */
using System.Runtime.InteropServices;
using guardxlib;

namespace prineren;

public partial class CMFunctions
{
	public static uint ToVersionNumber(string version)
	{
		// Forwards with the second argument set to false.
		return ToVersionNumber(version, threeParts: false);
	}

	public static int MyGetCrc32FromCSID()
	{
		return (int)NativeModule.GetCrc32FromCSID();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static bool GeneratePassword(ref string Password, int Length)
	{
		bool result = false;
		// The buffer of Length bytes is freed before returning, whether or not generation
		// succeeded. Password is left unchanged on failure.
		sbyte* ptr = (sbyte*)NativeModule.AllocateMemory((uint)Length);
		if (ptr != null)
		{
			if (NativeModule.GeneratePassword(ptr, (uint)Length) != 0)
			{
				Password = NativeModule.ToManagedString(ptr);
				result = true;
			}
			NativeModule.FreeMemory((void*)ptr);
		}
		return result;
	}

	public CMFunctions()
	{
	}
}
