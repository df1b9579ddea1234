using System;
using System.Collections.Generic;

namespace prineren
{
	/// <summary>
	/// Schedule and content of one e-mail report.
	/// </summary>
	public class EmailReport
	{
		//====================================================================
		//! \brief copy constructor
		public EmailReport(ref EmailReport emailReport)
		{
			Daymask = emailReport.Daymask;
			// A null address list becomes an empty list so the copy is never null.
			if (emailReport.EmailAdrList == null)
				EmailAdrList = new List<string>();
			else
				EmailAdrList = new List<string>(emailReport.EmailAdrList);
			EnableClientReport = emailReport.EnableClientReport;
			EnableServerReport = emailReport.EnableServerReport;
			EnableTestReport = emailReport.EnableTestReport;
			EnableVersionReport = emailReport.EnableVersionReport;
			EnableVirusReport = emailReport.EnableVirusReport;
			Hour = emailReport.Hour;
			ID = emailReport.ID;
			IsEnabled = emailReport.IsEnabled;
			Minute = emailReport.Minute;
			ReportName = emailReport.ReportName;
			SendAtStartup = emailReport.SendAtStartup;
			Type = emailReport.Type;
		}

		//====================================================================
		//! \brief standard constructor
		public EmailReport()
		{
		}

		//====================================================================
		#region fields

		//====================================================================
		/*! name of the report */
		public string ReportName;

		//====================================================================
		/*! mail-adresses to send the report to */
		public List<string> EmailAdrList;

		//====================================================================
		/*! type of the report */
		public REPORT_TYPE Type;

		//====================================================================
		/*! hour when to send the report */
		public UInt32 Hour;

		//====================================================================
		/*! When to send the report, seperate to Hour */
		public UInt32 Minute;

		//====================================================================
		/*! bit mask of the days when to send the report */
		public UInt32 Daymask;

		//====================================================================
		/*! Status if test Report is enabled */
		public bool EnableTestReport;

		//====================================================================
		/*! Status if virus report is enabled */
		public bool EnableVirusReport;

		//====================================================================
		/*! Status if  version is enabled */
		public bool EnableVersionReport;

		//====================================================================
		/* ! Status if Client is enabled */
		public bool EnableClientReport;

		//====================================================================
		/*! Server report */
		public bool EnableServerReport;

		//====================================================================
		/*! Status if report is sendet at startup */
		public bool SendAtStartup;

		//====================================================================
		/*! Status if report is enabled */
		public bool IsEnabled;

		//====================================================================
		/*! ID of report */
		public Int64 ID;

		#endregion fields
	}
}
