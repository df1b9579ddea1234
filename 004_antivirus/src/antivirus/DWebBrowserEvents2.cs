/*
 * COM dispatch event interface, bound by its GUID, for receiving navigation error callbacks.
 */
using System.Runtime.InteropServices;


using antivirus;

namespace antivirus
{
	[Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"),
	ComImport,
	TypeLibType(TypeLibTypeFlags.FHidden),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DWebBrowserEvents2
	{
		/// <summary>
		/// COM calls this by its dispatch id, and setting cancel writes back to the caller.
		/// </summary>
		[DispId(271)]
		void NavigateError(
			[In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object URL, [In] ref object frame, [In] ref object statusCode, [In, Out] ref bool cancel);
	}
}
