/*
 * Mutable license record with product, serial, owner, a 64-bit end value, a flag word and a
 * best-license marker, plus two copy constructors.
 */
using System;
using System.Runtime.InteropServices;

namespace prineren
{
	public class CMLicenseInfo
	{
		/// <summary>
		/// Takes the source by reference but only reads it; newData is never reassigned, so the
		/// caller's variable is left as it was. Callers must pass an assignable variable.
		/// </summary>
		public CMLicenseInfo(ref CMLicenseInfo newData)
		{
			CMLicenseInfo source = newData;
			Product = source.Product;
			Serial = source.Serial;
			Owner = source.Owner;
			EndDate = source.EndDate;
			Flags = source.Flags;
			IsBest = source.IsBest;
		}

		public CMLicenseInfo(CMLicenseInfo newData)
		{
			Product = newData.Product;
			Serial = newData.Serial;
			Owner = newData.Owner;
			EndDate = newData.EndDate;
			Flags = newData.Flags;
			IsBest = newData.IsBest;
		}

		public CMLicenseInfo()
		{
		}

			private string product;

			public string Product
			{
				get { return product; }
				set { product = value; }
			}
			private string serial;

			public string Serial
			{
				get { return serial; }
				set { serial = value; }
			}
			private string owner;

			public string Owner
			{
				get { return owner; }
				set { owner = value; }
			}
			private ulong endDate;

			public ulong EndDate
			{
				get { return endDate; }
				set { endDate = value; }
			}
			private uint flags;

			public uint Flags
			{
				get { return flags; }
				set { flags = value; }
			}
			/// <summary>
			/// U1 makes this bool marshal as one byte across interop.
			/// </summary>
			private bool isBest;

			public bool IsBest
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get { return isBest; }
				[param: MarshalAs(UnmanagedType.U1)]
				set { isBest = value; }
			}
	}
}
