/*
 * License data holder with get/set properties and two copy constructors, one taking the source by
 * ref and one by value. Both copy the same nine fields.
 */
using System;
using System.Runtime.InteropServices;

namespace prineren;

public class CMLicenseInfo
{
	private string _Product;

	private string _Serial;

	private string _Owner;

	private ulong _EndDate;

	private uint _LicenseModel;

	private uint _Flags;

	private bool _IsBest;

	private string _DealerName;

	private string _DealerUrl;

	public string Product
	{
		get
		{
			return _Product;
		}
		set
		{
			_Product = value;
		}
	}

	public string Serial
	{
		get
		{
			return _Serial;
		}
		set
		{
			_Serial = value;
		}
	}

	public string Owner
	{
		get
		{
			return _Owner;
		}
		set
		{
			_Owner = value;
		}
	}

	/// <summary>
	/// Raw 64-bit value with no conversion applied here.
	/// </summary>
	public ulong EndDate
	{
		get
		{
			return _EndDate;
		}
		set
		{
			_EndDate = value;
		}
	}

	public uint LicenseModel
	{
		get
		{
			return _LicenseModel;
		}
		set
		{
			_LicenseModel = value;
		}
	}

	/// <summary>
	/// Uninterpreted bit field; this class defines no flag meanings.
	/// </summary>
	public uint Flags
	{
		get
		{
			return _Flags;
		}
		set
		{
			_Flags = value;
		}
	}

	public bool IsBest
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _IsBest;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_IsBest = value;
		}
	}

	public string DealerName
	{
		get
		{
			return _DealerName;
		}
		set
		{
			_DealerName = value;
		}
	}

	public string DealerUrl
	{
		get
		{
			return _DealerUrl;
		}
		set
		{
			_DealerUrl = value;
		}
	}

	/// <summary>
	/// The ref parameter is read once into a local and never assigned, so the caller's variable is
	/// left as it was.
	/// </summary>
	public CMLicenseInfo(ref CMLicenseInfo newData)
	{
		CMLicenseInfo cMLicenseInfo = newData;
		_Product = cMLicenseInfo._Product;
		_Serial = cMLicenseInfo._Serial;
		_Owner = cMLicenseInfo._Owner;
		_EndDate = cMLicenseInfo._EndDate;
		_LicenseModel = cMLicenseInfo._LicenseModel;
		_Flags = cMLicenseInfo._Flags;
		_IsBest = cMLicenseInfo._IsBest;
		_DealerName = cMLicenseInfo._DealerName;
		_DealerUrl = cMLicenseInfo._DealerUrl;
	}

	/// <summary>
	/// A null source throws NullReferenceException at the first field read.
	/// </summary>
	public CMLicenseInfo(CMLicenseInfo newData)
	{
		_Product = newData._Product;
		_Serial = newData._Serial;
		_Owner = newData._Owner;
		_EndDate = newData._EndDate;
		_LicenseModel = newData._LicenseModel;
		_Flags = newData._Flags;
		_IsBest = newData._IsBest;
		_DealerName = newData._DealerName;
		_DealerUrl = newData._DealerUrl;
	}

	/// <summary>
	/// Leaves strings null, numbers zero and IsBest false.
	/// </summary>
	public CMLicenseInfo()
	{
	}
}
