namespace RenmeVia
{
	/// <summary>
	/// Zero means success, negative values are failures, 100 and up are download or exchange
	/// progress, and 1 to 15 are status notices.
	/// </summary>
	public enum AutoUpdateReturnCode
	{
		// Fehlercodes, poitive messages
		AURC_ALL_UP_TO_DATE = 0,									// all up to date, nothing changed

		// Fehlercodes, negative messages
		AURC_CONNECTION_FAILED = -1,			// Connection failed - no update available
		AURC_UPDATE_UPDATE_FAILED = -2,		// update of this update agent failed
		AURC_VDB_UPDATE_FAILED = -3,				// update of the Virus-DB failed
		AURC_LAST_VERSION_FAILED = -4,			// the version to update is older than the actual -- fatal error !
		AURC_SETTINGS_LOAD_FAILED = -5,			// there are no or mistaken settings details
		AURC_UPDATE_GUARDX_FAILED = -6,		// failed to update the guardx module
		AURC_UPDATE_SCANENGINE_FAILED = -7,	// failed to start guardx update
		AURC_INSTALL_GUARDX_FAILED = -8,			// failed to install new guardx binaries
		AURC_INSTALL_SCANENGINE_FAILED = -9,		// failed to install new scan engine
		AURC_FIRST_ISMX_UPDATE_FAILED = -10,	// first update of ISMX failed
		AURC_ISMX_UPDATE_FAILED = -11,				// update of existing ismx failed
		AURC_ISMX_NO_SERIAL = -12,					// no ismx serial number
		AURC_FRAMEWORK_DOWNLOAD_FAILED = -13,		// the download of a windows-update failed
		AURC_UPDATE_IS_RUNNING = -14,				// generic error, used in GUI only
		AURC_SDB_UPDATE_FAILED = -15,				// update of the Signature-DB failed
		AURC_UPDATE_ASMODUL_FAILED = -16,			// failed to update the antistealth module
		AURC_INSTALL_ASMODUL_FAILED = -17,			// failed to install new antistealth module
		AURC_SERVER_UPDATE = -18,					// failed to perform file updates during server connection
		AURC_SUPPORT_REPORT_ERROR = -19,			// failed to generate a support report
		AURC_INTERNAL_ERROR = -20,					// some internal error has occurred

		// downloading status message
		AURC_DOWNLOAD_STATUS = 100,					// placeholder. during AND downloading
		/// <summary>
		/// Values after this one are numbered implicitly, so the exchange steps run from 101 to
		/// 107. Adding a member in between shifts every later value.
		/// </summary>
		AURC_EXCHANGING_AUTOUPDATE = 101,			// exchanging the autoupdate-binary
		AURC_EXCHANGING_ISMX,						// exchanging the ismx
		AURC_EXCHANGING_SCANENGINE,				// exchanging the scanengine
		AURC_EXCHANGING_VDB,							// exchanging the virus db
		AURC_EXCHANGING_AS,							// exchanging the anti stealth module
		AURC_EXCHANGING_SDB,							// exchanging the sample db
		AURC_EXCHANGING_BINARIES,					// exchanging binaries

		/// <summary>
		/// This explicit value keeps the remote-access notice clear of the 101 to 107 block.
		/// </summary>
		AURC_USING_RASCONNECTION = 110,			// using rasdialer
		/// <summary>
		/// The status notices restart at 1 and use only values that no other member of this enum
		/// holds.
		/// </summary>
		AURC_TRY_CHANGING_UPDATE = 1,				// try_changing_update
		AURC_CHANGED_UPDATE = 2,					// changed_update
		AURC_BINARY_UPDATED = 3,					// binary_updated
		AURC_VDB_UPDATED = 4,						// vdb_updated
		AURC_CHANGED_TO_LAST_VER = 5,				// changed to a last version
		AURC_SUPPORT_REPORT = 6,					// support report downloading
		AURC_BINARY_AVAILABLE = 7,				// binary update available
		AURC_RASCONNECTION_ESTABLISHED = 8,		// remote access connection has been established
		AURC_FIRST_ISMX_UPDATE = 9,				// ismx has been updated for the first time
		AURC_ISMX_REMOVED = 10,					// ismx has been removed 
		AURC_ISMX_CHANGED = 11,					// ismx has been updated
		AURC_SDB_UPDATED = 12,					// signature db has been updated
		AURC_UPDATE_OK_CONTINIUE = 13,			// update has been finished succesfully - continuing with updating binaries
		AURC_SCANENGINE_UPDATED = 14,				// scanengine has been updated
		AURC_AS_UPDATED = 15,					// as updated
	}
}
