/*
 * Plain pairing of a numeric configuration id with its name.
 */
using System;

namespace prineren
{
	public class CMConfig
	{
		public UInt32 Id;
		public string Name;
	}
}
