namespace prineren
{
	/// <summary>
	/// Name and enabled state only, used for report listings.
	/// </summary>
	public class ReportShortInfo
	{
		//====================================================================
		//! \brief copy constructor
		public ReportShortInfo(ref ReportShortInfo copyStruct)
		{
			ReportName = copyStruct.ReportName;
			IsEnabled = copyStruct.IsEnabled;
		}

		//====================================================================
		//! \brief standard constructor
		public ReportShortInfo()
		{
		}

		//====================================================================
		/*! name / description of the report */
		public string ReportName;

		//====================================================================
		/*! is the report enable? */
		public bool IsEnabled;
	}
}
