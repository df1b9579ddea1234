// Stands in for System.Runtime.InteropServices.Marshal.ReleaseComObject as the add-in MelveTro calls
// it. The add-in releases every Outlook object it is done with; Mono's ReleaseComObject refuses
// (ArgumentException) any object that is no COM object, and this stand-in's Outlook objects are plain
// objects. Code in namespace MelveTro finds this class before the one of its "using" line, so the
// add-in's lines stay as they are; a COM object is still released by the framework.
namespace MelveTro
{
	public static class Marshal
	{
		/// <summary>
		/// The references left: a plain object has none to count.
		/// </summary>
		public static int ReleaseComObject(object o)
		{
			return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
		}
	}
}
