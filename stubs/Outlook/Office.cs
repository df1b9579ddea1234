// Stands in for Microsoft.Office.Core (office.dll, Office's ribbon interfaces, not served on NuGet):
// the members the add-in MelveTro uses.
namespace Microsoft.Office.Core
{
	/// <summary>
	/// Office asks an add-in's ribbon object for its ribbon XML and calls the callbacks it names.
	/// </summary>
	public interface IRibbonExtensibility
	{
		string GetCustomUI(string RibbonID);
	}

	public interface IRibbonUI
	{
	}

	public interface IRibbonControl
	{
		string Id { get; }
	}
}
