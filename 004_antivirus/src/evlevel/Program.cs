/*
 * Starts the desktop client. Main reads the command-line switches and loads the GUI language, then
 * connects the pipe client to the local or a remote service. It picks the branding and images for
 * the app type the service reports and runs either the activation form or the main form. Before
 * the main form opens, Main looks for an already running instance: it either brings that instance
 * to the front or, if the user confirms a scan request, closes it. The static fields hold state
 * that Main fills for the forms it starts, and the helper methods turn German-format date strings
 * and second counts into localized "time since", "time until" and duration texts through
 * CLanguage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceProcess;
using System.IO;
using System.Collections;
using System.Security.Permissions;
using System.Globalization;
using System.Runtime.InteropServices;

using renmevia;


namespace evlevel
{
    /// <summary>
    /// Static-only class: Main sets its fields once at startup, and the three formatting helpers
    /// depend only on CLanguage, the clock and their arguments.
    /// </summary>
    public class CProgram 
    {
        /*  PInvoke functions   */
        [DllImport("user32.dll", SetLastError=true)]
        public static extern int SetForegroundWindow(IntPtr hwnd);

        /// <summary>
        /// Main calls this with 9 to restore a minimized running instance, and then calls
        /// SetForegroundWindow so that instance comes to the front.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int ShowWindow(IntPtr hWnd,
           int wFlags);

        /// <summary>
        /// Message id that Main sends to the windows of an already running instance when the user
        /// agrees to replace it for a scan request; the receiving windows have to handle this same
        /// number.
        /// </summary>
        public const int WM_CLOSE_WITHOUT_ASKING = 0x0500;
        [DllImport("user32.dll")]
        public static extern int SendMessage(
            IntPtr hWnd,      // Window to be checked.
            int Msg,           // Message.
            IntPtr wParam,     // First message parameter.
            IntPtr lParam);    // Second message parameter.

        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecuteA(IntPtr hWnd, // handle to parent window
            string lpOperation, // pointer to string that specifies operation to perform
            string lpFile, // pointer to filename or folder name string
            string lpParameters,       // pointer to string that specifies executable-file parameters
            string lpDirectory,        // pointer to string that specifies default directory
            int nShowCmd // whether file is shown when opened
            );

        [DllImport("kernel32.dll")]
        public static extern int GetDriveType(string driveLetter);

        [DllImport("advapi32.dll", EntryPoint = "RegSetValueEx")]
        public static extern int RegSetValueExA(int hKey, string lpSubKey, int reserved, int dwType, ref Byte lpData, int cbData);

        /// <summary>
        /// Main uses this to find a running instance: it passes a title pattern, a module path
        /// pattern and a handle to skip, and treats a nonzero result as that instance's window.
        /// </summary>
        [DllImport("guardxgui.dll")]
        public static extern IntPtr GuardxGuiCheckIfMyappRunning(string lpszTitel, string lpszModuleFileName, IntPtr hWndExclude);

        [DllImport("guardxgui.dll")]
        public static extern uint CreateAnimationCtrl(UInt32 hDlg, UInt32 hDlgItem, string Path);

        [DllImport("guardxgui.dll")]
        public static extern int DoActionAnimationCtrl(UInt32 hwndAnim, int iClose);

        [DllImport("guardxgui.dll")]
        public static extern IntPtr ShowBrowseForFolderDlg(IntPtr hWnd, string Titel, string lpszStartPath, uint ulFlags);

        [DllImport("guardxgui.dll")]
        public static extern void GuardxGuiFreeBuffer(IntPtr buf);

        [DllImport("guardxgui.dll")]
        public static extern bool LogToFile(string filepath, int logflag, string logtext);

		[DllImport("guardxgui.dll")]
		public static extern bool isMail(string value);


		/// <summary>
		/// These are the branding defaults for the VU app type. getImageListAndSetColors overwrites
		/// them from the configuration and the app type, and its catch block restores exactly these
		/// values.
		/// </summary>
		public static Icon MainIcon = Properties.Resources.main_icon_vu;
		public static string productName = "virus.utilities";
		public static string productType = "VU";
		public static string analyselab = "RALTANO";

        public static Color windowBackgroundColor = Color.FromArgb(193, 56, 40);
		public static Color mainWindowBackgroundColor = Color.FromArgb(193, 56, 40);

		public static Color windowBackgroundColorImage = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Image table keyed by names such as "scan" or "alert_red". Main builds it once through
        /// getImageListAndSetColors before any form runs; looking up a key that was not added
        /// returns null.
        /// </summary>
        public static Hashtable VUImages = null;
        /// <summary>
        /// Starts as VU. Main replaces it with the type the service reports, or with the offline
        /// activation choice, and the fallback in getImageListAndSetColors resets it to VU.
        /// </summary>
        public static int MY_APPTYPE = (int)renmevia.vuApptype.apptype_vu;
        public static CPipeMethods pipeClient = null;
        /// <summary>
        /// Created only after the pipe opens successfully, so it stays null on the offline
        /// activation path. That is why getImageListAndSetColors gets online=false there.
        /// </summary>
        public static CConfigFile specifications = null;
        /// <summary>
        /// Holds the parent of the exe folder with a trailing backslash, for example C:\App\ when
        /// the exe runs from C:\App\bin.
        /// </summary>
        public static string MainPath = "";
		public static bool ScanDetailsIsopen = false;
		public static bool closeWithoutAsking = false;
		/// <summary>
		/// Language is filled by LoadGuiLanguage and then upper-cased. strHost stays "." (the local
		/// machine) unless the ISMX switch supplies a host name.
		/// </summary>
		public static string Language = "", strHost=".";

		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main(string[] parameters)
		{
			pipeClient = new CPipeMethods();
			string[] allParameters = null;
			string optionValue = "";
			string option = "";
			bool remoteHost = false;

			// With the current directory set to the exe folder, the relative "..\\image\\..."
			// paths in getImageListAndSetColors point to the image folder next to bin, whatever
			// directory the process was started from.
			System.IO.Directory.SetCurrentDirectory(Application.StartupPath);
			MainPath = Application.StartupPath;
			// Exe-Verzeichnis von "Pfad zur Exe-Datei" entfernen
			MainPath = MainPath.Substring(0, (MainPath.LastIndexOf("\\") + 1));

			int i, j;
			for (i = 0; i < parameters.Length; i++)
			{
				// Switches start with - or /, and the text after the first character is
				// upper-cased, so /scan and -SCAN match alike. Arguments without a prefix are
				// skipped unless a switch below consumes them as its value.
				if ((parameters[i].StartsWith("-")) || (parameters[i].StartsWith("/")))
				{
					option = parameters[i].Substring(1).ToUpper();
					// An action switch copies itself and every later argument, and then parsing
					// stops, so any switch after it is never read.
					if (option == "SCAN" ||
						option == "SHOWVIRUSSCAN" ||
						option == "SHOWSYSTEMSTATUS" ||
						option == "VIRUSFOUND" ||
						option == "SHOWAUTOUPDATE" ||
						option == "SHOWLICENSE")
					{
						// The array always has at least two slots, so index 1 exists for the form.
						// For example, "/scan C:\ x" gives ["SCAN","C:\","x"], and a lone "/scan"
						// gives ["SCAN",""].
						if ((parameters.Length - i) < 2)
							allParameters = new string[2]; // 2 Parameter
						else
							allParameters = new string[(parameters.Length - i)];

						//Action und restliche Parameter speichern(fuer Sprungadresse im Fenster)
						allParameters[0] = option;
						allParameters[1] = "";

						// j starts at 1, so slot 0 keeps the upper-cased option while the later
						// arguments keep their original case.
						for (j = 1; (j + i) < parameters.Length; j++)
							allParameters[j] = parameters[j + i];

						break;
					}
					else
						if (option == "ISMX")
						{
							// ISMX marks a remote session. The next argument, if there is one,
							// becomes strHost, and ++i makes the outer loop skip it.
							remoteHost = true;
							if ((++i) < parameters.Length)
								strHost = parameters[i];
						}
						else
							if (option == "ACTIVATE")
							{
								// The value is upper-cased here, so the comparison with "WELLETOR"
								// below ignores case.
								if ((++i) < parameters.Length)
									optionValue = parameters[i].ToUpper();
							}

				}
			}

			// When no action switch was given, the form receives two empty strings instead of
			// null.
			if (allParameters == null)
			{
				allParameters = new string[2];
				allParameters[0] = allParameters[1] = "";
			}

			//PipeLanguageBuffer
			CLanguage.CreatePipeBuff();
			// The language is loaded before any pipe use. If loading fails, Main shows a fixed
			// English message and ends, because no localized texts are available yet.
			if(!CLanguage.LoadGuiLanguage( ref Language))
			{
			    MessageBox.Show("can't load language file", productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			    Application.Exit();
			    return;
			}
			Language = Language.ToUpper();
			//PipeLanguageBuffer
			CLanguage.DeletePipeBuff();

			// option still holds the last switch read. So "/activate x /ismx host" ends on the
			// normal path, while "/ismx host /activate x" runs the activation form.
			if (option == "ACTIVATE")
			{
				bool isRunning = false;
				// The activation form runs even without the service. On success, the configuration
				// and app type come from the service; otherwise the upper-cased option value alone
				// can change the branding.
				if (pipeClient.Open(strHost, 16385u, 0))
				{
					specifications = new CConfigFile(pipeClient, false, true);
					MY_APPTYPE = pipeClient.getAppType();
					isRunning = true;
				}
				else if (optionValue == "WELLETOR")
				{
					// Used only when the pipe did not open, so the service's answer takes
					// precedence over the command-line value.
					MY_APPTYPE = (int)vuApptype.apptype_welletor;
					productName = "WelleTor AntiVirus";
				}

				// isRunning decides whether the product name and type are read from the
				// configuration, which exists only after a successful open.
				VUImages = getImageListAndSetColors(MY_APPTYPE, isRunning);
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new CActivation());
				// Application.Run blocks until the activation form closes, so the pipe is released
				// only after that.
				pipeClient.Close();
			}
			else
			{
				// verbindung aufbauen
				if (!pipeClient.Open(strHost, 16385u, 0))
				{
					// dienst starten und erneut verbinden
					if (pipeClient.Computer == ".")
					{
						// A service start is attempted only when the target is local ("."). Main
						// waits up to one minute for Running, and any exception, the timeout
						// included, is swallowed so that the second open attempt decides.
						try
						{
							ServiceController service = new ServiceController(RenmeVia.Globals.SERVICE_CONTROLLER_SERVICE_NAME);
							service.Start();
							service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 1, 0));
						}
						catch
						{ }
					}

					// This is the second and last attempt. The error text here can be localized
					// because the language was loaded earlier.
					if (!pipeClient.Open(strHost, 16385u, 0))
					{
						MessageBox.Show(CLanguage.Get(vuText.ProgrammKeineVerbindungService), productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						Application.Exit();
						return;
					}
				}

				specifications = new CConfigFile(pipeClient, false, true);
				MY_APPTYPE = pipeClient.getAppType();

				// A remote session is refused unless the service reports the VU app type; the pipe
				// is closed before the process exits.
				if (MY_APPTYPE != (int)vuApptype.apptype_vu && remoteHost)
				{
					// hoehere Rechte erforderlich
					MessageBox.Show(CLanguage.Get(vuText.ProgrammKeineBerechtigtAktionDurchzuführen), productName);
					pipeClient.Close();
					Application.Exit();
					return;
				}

				// Here online is true, because the pipe is open and specifications has been
				// created.
				VUImages = getImageListAndSetColors(MY_APPTYPE, true);

				IntPtr Handle = IntPtr.Zero;
				if (remoteHost)
				{
					// The tmp folder under MainPath is created only for remote sessions.
					if (!Directory.Exists(MainPath + "tmp"))
					{
						Directory.CreateDirectory(MainPath + "tmp");
					}

					// A remote session searches for the product name plus the host as its title,
					// and a local one searches for the product name followed by *. Both use the
					// same module pattern under a bin folder.
					Handle = GuardxGuiCheckIfMyappRunning(productName + " " + strHost, "*\\bin\\virusu*.exe", IntPtr.Zero);
				}
				else
				{
					Handle = GuardxGuiCheckIfMyappRunning(productName + "*", "*\\bin\\virusu*.exe", IntPtr.Zero);
				}
				if (Handle != IntPtr.Zero)
				{
					// Only a SCAN request can replace a running instance. Any other start brings
					// the existing window forward and exits.
					if (allParameters.Length != 0 && allParameters[0] == "SCAN")
					{
						DialogResult res = MessageBox.Show(CLanguage.Get(vuText.ProgrammEvleVelBeendenScannen).Replace("%pn", productName), CLanguage.Get(vuText.MainMenuBeenden).Replace("%pn", productName), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (res == DialogResult.Yes)
						{
							// Passing Handle as the window to skip finds a second matching window,
							// which is closed below as the ScanDetails window. After both close
							// messages, startup continues and this process opens its own main
							// form.
							IntPtr ScanDetailsHandle = GuardxGuiCheckIfMyappRunning(productName + "*", "*\\bin\\virusu*.exe", Handle);
							// close already running instance
							SendMessage(Handle, WM_CLOSE_WITHOUT_ASKING, IntPtr.Zero, IntPtr.Zero);
							// close ScanDetails
							if (ScanDetailsHandle != IntPtr.Zero)
								SendMessage(ScanDetailsHandle, WM_CLOSE_WITHOUT_ASKING, IntPtr.Zero, IntPtr.Zero);
						}
						else
						{
							// load already running instance
							ShowWindow(Handle, 9); // SW_RESTORE
							// After the running window is restored, this process releases its pipe
							// and returns without showing any form.
							SetForegroundWindow(Handle);
							pipeClient.Close();
							Application.Exit();
							return;
						}
					}
					else
					{
						// load already running instance
						ShowWindow(Handle, 9); // SW_RESTORE
						SetForegroundWindow(Handle);
						pipeClient.Close();
						Application.Exit();
						return;
					}
				}
				// pipe-client ist nur kurzzeitig erforderlich
				pipeClient.getGuardXStatus();
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				// Main reaches this point only with an open pipe, loaded specifications, an image
				// table and no other instance left in the way.
				Application.Run(new CMainForm(allParameters));
			}
		}

		/// <summary>
		/// The de-DE culture fixes how the date strings are parsed, so day.month.year text is read
		/// the same way whatever the user's regional settings are.
		/// </summary>
		static CultureInfo culture = new CultureInfo("de-DE");
		/// <summary>
		/// Fills a short and a long "time since" text for a date string. The minute count selects
		/// one of these ranges: 3+ days, 2 days, 1 day, 3+ hours, 2 hours, 1 hour, 3+ minutes, 2
		/// minutes, 1 minute or 0. The long text differs from the short one only inside the one-day
		/// and one-hour ranges.
		/// </summary>
		public static void getTimeSinceLastActionMultiLang(string actionDateTime, ref string strShort, ref string strLong)
		{
			strLong = "";
			try
			{
				DateTime dateTestNow, dateActionTime;
				dateActionTime = Convert.ToDateTime(actionDateTime, culture);
				dateTestNow = DateTime.Now;
				// Convert.ToInt64 rounds the seconds to a whole number, and integer division then
				// truncates to minutes. A date in the future gives a negative count and ends in
				// the "0" minutes branch.
				long diffInMinutes = Convert.ToInt64((dateTestNow - dateActionTime).TotalSeconds) / 60;
				// 4320, 2880 and 1440 are three, two and one days in minutes. The day count comes
				// from /1440, so 5000 minutes gives 3.
				if (diffInMinutes >= 4320)
				{
					strShort = Convert.ToString(diffInMinutes / 1440) + " " + CLanguage.Get(vuText.Tag_Vor_3mehr);
					strLong = Convert.ToString(diffInMinutes / 1440) + " " + CLanguage.Get(vuText.Tag_Vor_3mehr);
				}
				else
				if (diffInMinutes >= 2880)
				{
					strShort = Convert.ToString(diffInMinutes / 1440) + " " + CLanguage.Get(vuText.Tag_Vor_2);
					strLong = Convert.ToString(diffInMinutes / 1440) + " " + CLanguage.Get(vuText.Tag_Vor_2);
				}
				else
				if (diffInMinutes >= 1440)
				{
					strShort = CLanguage.Get(vuText.Tag_Vor_1);

					// The long text adds the hours past one day only from 1560 minutes (two hours)
					// on. For example, 1700 minutes gives (1700-1440)/60 = 4 hours with the 3+
					// hour form. Below 1560, strLong stays empty and later copies strShort.
					if (diffInMinutes >= 1620)
						strLong = String.Concat(CLanguage.Get(vuText.Tag_Vor_1), " ", Convert.ToString((diffInMinutes - 1440) / 60), " ", CLanguage.Get(vuText.Stunde_Vor_3mehr));
					else
					if (diffInMinutes >= 1560)
						strLong = String.Concat(CLanguage.Get(vuText.Tag_Vor_1), " ", Convert.ToString((diffInMinutes - 1440) / 60), " ", CLanguage.Get(vuText.Stunde_Vor_2));
				}
				else
				if (diffInMinutes >= 180)
				{
					strShort = Convert.ToString(diffInMinutes / 60) + " " + CLanguage.Get(vuText.Stunde_Vor_3mehr);
				}
				else
				if (diffInMinutes >= 120)
				{
					strShort = Convert.ToString(diffInMinutes / 60) + " " + CLanguage.Get(vuText.Stunde_Vor_2);
				}
				else
				if (diffInMinutes >= 60)
				{
					strShort = CLanguage.Get(vuText.Stunde_Vor_1);
					// The same idea applies one level down. From 63 minutes, the minutes past the
					// hour use the 3+ form, so 75 gives 15. Exactly 62 uses the two-minute form,
					// and 60 or 61 fall back to strShort.
					if (diffInMinutes >= 63)
						strLong = String.Concat(CLanguage.Get(vuText.Stunde_Vor_1), " ", Convert.ToString(diffInMinutes - 60), " ", CLanguage.Get(vuText.Minute_Vor_3mehr));
					else
					if (diffInMinutes == 62)
						strLong = String.Concat(CLanguage.Get(vuText.Stunde_Vor_1), " ", Convert.ToString(diffInMinutes - 60), " ", CLanguage.Get(vuText.Minute_Vor_2));
				}
				else
				if (diffInMinutes >= 3)
				{
					strShort = Convert.ToString(diffInMinutes) + " " + CLanguage.Get(vuText.Minute_Vor_3mehr);
				}
				else
				if (diffInMinutes >= 2)
				{
					strShort = Convert.ToString(diffInMinutes) + " " + CLanguage.Get(vuText.Minute_Vor_2);
				}
				else
				if (diffInMinutes >= 1)
				{
					strShort = CLanguage.Get(vuText.Minute_Vor_1);
				}
				else
				{
					strShort = "0 " + CLanguage.Get(vuText.Minute_Vor_3mehr);
				}
			}
			catch
			{
				// An unparsable date gives "?", and the check below copies it into strLong as
				// well.
				strShort = "?";
			}
			// Every branch above sets strShort, so this copy always leaves strLong non-empty.
			if (strLong == "") // falls nicht gesetzt, dann hier gleich setzen
				strLong = strShort;
		}

		/// <summary>
		/// Returns a "time until" text for a date string. The grammar flag chooses between two
		/// plural forms for 2+ days. A date in the past, or one at most 60 seconds away, gives the
		/// "0" minutes text; a parse failure, or a date too far away for Int32 seconds, gives "?".
		/// </summary>
		public static string getTimeToNextActionMultiLang(string actionDateTime, bool grammar)
		{
			int secondsUntil;
			string timeToNextStr;
			int hours;
			try
			{
				secondsUntil = Convert.ToInt32((Convert.ToDateTime(actionDateTime, culture) - DateTime.Now).TotalSeconds);
				// The comparison is strictly greater, so exactly 86400 seconds falls into the hour
				// branch and reads as 24 with the general hour plural.
				if (secondsUntil > 86400)
				{
					if (secondsUntil < 172800)
						timeToNextStr = CLanguage.Get(vuText.Tag);
					else
						if (false == grammar)
						timeToNextStr = Convert.ToString(secondsUntil / 86400) + " " + CLanguage.Get(vuText.Tage);
					else
						timeToNextStr = Convert.ToString(secondsUntil / 86400) + " " + CLanguage.Get(vuText.Tagen);
					// The leftover hours are appended with a form that depends on the count, and
					// zero hours adds nothing. For example, 100000 s is one day with 13600 s left
					// over, which gives 3 hours and the 3-4 form.
					hours = (secondsUntil % 86400) / 3600;
					if (hours >= 5)
						timeToNextStr = timeToNextStr + " " + hours + " " + CLanguage.Get(vuText.Stunden);
					else
						if (hours >= 3)
						timeToNextStr = timeToNextStr + " " + hours + " " + CLanguage.Get(vuText.Stunde_3_4);
					else
						if (hours == 2)
						timeToNextStr = timeToNextStr + " " + hours + " " + CLanguage.Get(vuText.Stunde_2);
					else
						if (hours == 1)
						timeToNextStr = timeToNextStr + " " + CLanguage.Get(vuText.Stunde);
				}
				else
					if (secondsUntil > 3600)
				{
					// For 3601 to 7199 seconds the text is the singular hour; 7200 to 10799 gives
					// 2, 10800 to 17999 uses the 3-4 form, and 18000 or more the general plural.
					// The counts are truncated, so 12000 s gives 3.
					if (secondsUntil < 7200)
						timeToNextStr = CLanguage.Get(vuText.Stunde);
					else
						if (secondsUntil >= 18000)
						timeToNextStr = Convert.ToString(secondsUntil / 3600) + " " + CLanguage.Get(vuText.Stunden);
					else
							if (secondsUntil >= 10800)
						timeToNextStr = Convert.ToString(secondsUntil / 3600) + " " + CLanguage.Get(vuText.Stunde_3_4);
					else
						timeToNextStr = Convert.ToString(secondsUntil / 3600) + " " + CLanguage.Get(vuText.Stunde_2);
				}
				else
						if (secondsUntil > 60)
				{
					// Minutes follow the same ladder: below 120 s the singular text, below 180 the
					// two form, below 300 the 3-4 form, and the general plural otherwise.
					if (secondsUntil < 120)
						timeToNextStr = CLanguage.Get(vuText.Minute_Vor_1);
					else
					if (secondsUntil < 180)
						timeToNextStr = Convert.ToString(secondsUntil / 60) + " " + CLanguage.Get(vuText.Minute_2);
					else
						if (secondsUntil < 300)
						timeToNextStr = Convert.ToString(secondsUntil / 60) + " " + CLanguage.Get(vuText.Minute_3_4);
					else
						timeToNextStr = Convert.ToString(secondsUntil / 60) + " " + CLanguage.Get(vuText.Minuten);
				}
				else
					timeToNextStr = "0 " + CLanguage.Get(vuText.Minuten);
			}
			catch
			{
				timeToNextStr = "?";
			}
			return timeToNextStr;
		}

		/// <summary>
		/// The string is parsed as a whole number of seconds and split by 86400, 3600 and 60. For
		/// example, 93784 gives 1 day, 2 hours, 3 minutes and 4 seconds. Non-numeric input or an
		/// Int32 overflow gives "?".
		/// </summary>
		public static string convertMSecToDurationString(string sekunden, bool longText, bool forScanDetails)
		{
			String strPeriod = "";
			try
			{
				int seconds = Convert.ToInt32(sekunden);

				int days, hours, minutes, sec;
				days = seconds / 86400;
				hours = (seconds - days * 86400) / 3600;
				minutes = (seconds - days * 86400 - hours * 3600) / 60;
				sec = seconds - (days * 86400) - (hours * 3600) - (minutes * 60);

				// Stunden aus Tagen herausrechnen
				if (forScanDetails)
				{
					// Scan details fold the days into hours, so 93784 becomes 26 hours with days
					// set to 0, and the output starts with the hours.
					hours = hours + (days * 24);
					days = 0;
				}

				if (true == longText)
				{
					// The long form shows the two largest units: days and hours, hours and minutes
					// (plus seconds for scan details), or minutes and seconds. A zero in the
					// second unit is still printed, using the general plural.
					if (0 < days)
					{
						if (days > 1)
							strPeriod = days + " " + CLanguage.Get(vuText.Tage);
						else
							strPeriod = CLanguage.Get(vuText.Tag);

						// The count forms work like this: 0 or 5+ takes the general plural, 3-4
						// and 2 have their own forms, and 1 is the singular text without a number.
						// The minute and second blocks below repeat this ladder.
						if (hours >= 5 || hours == 0)
							strPeriod = strPeriod + " " + hours + " " + CLanguage.Get(vuText.Stunden);
						else
								if (hours >= 3)
							strPeriod = strPeriod + " " + hours + " " + CLanguage.Get(vuText.Stunde_3_4);
						else
									if (hours == 2)
							strPeriod = strPeriod + " " + hours + " " + CLanguage.Get(vuText.Stunde_2);
						else
							strPeriod = strPeriod + " " + CLanguage.Get(vuText.Stunde);
					}
					else
						if (0 < hours)
					{
						if (hours >= 5)
							strPeriod = hours + " " + CLanguage.Get(vuText.Stunden);
						else
								if (hours >= 3)
							strPeriod = hours + " " + CLanguage.Get(vuText.Stunde_3_4);
						else
									if (hours == 2)
							strPeriod = hours + " " + CLanguage.Get(vuText.Stunde_2);
						else
							strPeriod = CLanguage.Get(vuText.Stunde);

						if (minutes >= 5 || minutes == 0)
							strPeriod = strPeriod + " " + minutes + " " + CLanguage.Get(vuText.Minuten);
						else
								if (minutes >= 3)
							strPeriod = strPeriod + " " + minutes + " " + CLanguage.Get(vuText.Minute_3_4);
						else
									if (minutes == 2)
							strPeriod = strPeriod + " " + minutes + " " + CLanguage.Get(vuText.Minute_2);
						else
							strPeriod = strPeriod + " " + CLanguage.Get(vuText.Minute);

						// Seconds appear in the hour range only for scan details. There days is
						// always 0, so 93784 shows 26 hours, 3 minutes (3-4 form) and 4 seconds
						// (3-4 form).
						if (forScanDetails)
						{
							if (sec >= 5 || sec == 0)
								strPeriod = strPeriod + " " + sec + " " + CLanguage.Get(vuText.Sekunden);
							else
									if (sec >= 3)
								strPeriod = strPeriod + " " + sec + " " + CLanguage.Get(vuText.Sekunde_3_4);
							else
										if (sec == 2)
								strPeriod = strPeriod + " " + sec + " " + CLanguage.Get(vuText.Sekunde_2);
							else
								strPeriod = strPeriod + " " + CLanguage.Get(vuText.Sekunde);

						}
					}
					else
					{
						if (minutes >= 5 || minutes == 0)
							strPeriod = minutes + " " + CLanguage.Get(vuText.Minuten);
						else
								if (minutes >= 3)
							strPeriod = minutes + " " + CLanguage.Get(vuText.Minute_3_4);
						else
									if (minutes == 2)
							strPeriod = minutes + " " + CLanguage.Get(vuText.Minute_2);
						else
							strPeriod = CLanguage.Get(vuText.Minute);

						if (sec >= 5 || sec == 0)
							strPeriod = strPeriod + " " + sec + " " + CLanguage.Get(vuText.Sekunden);
						else
								if (sec >= 3)
							strPeriod = strPeriod + " " + sec + " " + CLanguage.Get(vuText.Sekunde_3_4);
						else
									if (sec == 2)
							strPeriod = strPeriod + " " + sec + " " + CLanguage.Get(vuText.Sekunde_2);
						else
							strPeriod = strPeriod + " " + CLanguage.Get(vuText.Sekunde);
					}
				}
				else
				{
					// The short form always shows two units with abbreviated labels and no plural
					// variants. For example, 93784 gives the singular day text, then 2 and the
					// short hour label.
					if (0 < days)
					{
						if (days > 1)
							strPeriod = days + " " + CLanguage.Get(vuText.Tage) + " " + hours + " " + CLanguage.Get(vuText.StundenKurz);
						else
							strPeriod = CLanguage.Get(vuText.Tag) + " " + hours + " " + CLanguage.Get(vuText.StundenKurz);
					}
					else
						if (0 < hours)
						strPeriod = hours + " " + CLanguage.Get(vuText.StundenKurz) + " " + minutes + " " + CLanguage.Get(vuText.MinutenKurz);
					else
						strPeriod = minutes + " " + CLanguage.Get(vuText.MinutenKurz) + " " + sec + " " + CLanguage.Get(vuText.SekundenKurz);
				}
			}
			catch
			{
				strPeriod = "?";
			}

			return strPeriod;
		}

		/// <summary>
		/// Sets the icon, the three colors, analyselab and (when online) the product name and type
		/// for an app type, and returns the image table. The type-specific branches load most
		/// images from ..\image files relative to the directory Main set, while the default branch
		/// uses only embedded resources. Any exception in the try block, such as a missing file or
		/// a failed configuration read, resets all branding to the VU values, MY_APPTYPE included.
		/// </summary>
		private static Hashtable getImageListAndSetColors(int apptype, bool online)
		{
			Hashtable retValue = new Hashtable();
			try
			{
				// This is reset on every call, so only the welletor case changes it.
				analyselab = "RALTANO";
				// online must be false whenever specifications is null; otherwise the read throws
				// and the catch block forces the VU branding.
				if (online)
				{
					productName = specifications.ReadValueUTF8("product/productname");
					productType = specifications.ReadValueUTF8("product/producttype");
				}
				switch (apptype)
				{
					case (int)vuApptype.apptype_msav:
						{
							MainIcon = Properties.Resources.main_icon_msav;
							windowBackgroundColor = Color.FromArgb(0, 0, 0);
							mainWindowBackgroundColor = Color.FromArgb(0, 0, 0);
							windowBackgroundColorImage = Color.FromArgb(230, 230, 230);
							retValue.Add("background_main", Image.FromFile("..\\image\\background.png"));
							retValue.Add("background_window", Image.FromFile("..\\image\\background_window.png"));
							retValue.Add("company_main", Image.FromFile("..\\image\\company_main.png"));
							retValue.Add("company", Image.FromFile("..\\image\\company.png"));
							retValue.Add("guard", Image.FromFile("..\\image\\guard.png"));
							retValue.Add("update", Image.FromFile("..\\image\\update.png"));
							retValue.Add("quarantaene", Image.FromFile("..\\image\\quarantaene.png"));
							retValue.Add("scan", Image.FromFile("..\\image\\scan.png"));
							retValue.Add("button_over", Image.FromFile("..\\image\\button_over.png"));
							retValue.Add("button_normal", Image.FromFile("..\\image\\button_normal.png"));
							retValue.Add("warnung", Image.FromFile("..\\image\\warning.png"));
							retValue.Add("edit", Image.FromFile("..\\image\\edit.png"));
							retValue.Add("delete", Image.FromFile("..\\image\\delete.png"));
							retValue.Add("cancel", Image.FromFile("..\\image\\delete.png"));
							// For this type the alert icons come from embedded resources, while
							// the simav and welletor branches load them from image files.
							retValue.Add("alert_green", Properties.Resources.alert_green);
							retValue.Add("alert_yellow", Properties.Resources.alert_yellow);
							retValue.Add("alert_red", Properties.Resources.alert_red);
							break;
						}
					case (int)vuApptype.apptype_simav:
						{
							MainIcon = Properties.Resources.main_icon_simav;
							windowBackgroundColor = Color.FromArgb(0, 0, 0);
							mainWindowBackgroundColor = Color.FromArgb(102, 188, 49);
							windowBackgroundColorImage = Color.FromArgb(230, 230, 230);
							retValue.Add("background_main", Image.FromFile("..\\image\\background.png"));
							retValue.Add("background_window", Image.FromFile("..\\image\\background_window.png"));
							retValue.Add("company_main", Image.FromFile("..\\image\\company_main.png"));
							retValue.Add("company", Image.FromFile("..\\image\\company.png"));
							retValue.Add("guard", Image.FromFile("..\\image\\guard.png"));
							retValue.Add("update", Image.FromFile("..\\image\\update.png"));
							retValue.Add("quarantaene", Image.FromFile("..\\image\\quarantaene.png"));
							retValue.Add("scan", Image.FromFile("..\\image\\scan.png"));
							retValue.Add("button_over", Image.FromFile("..\\image\\button_over.png"));
							retValue.Add("button_normal", Image.FromFile("..\\image\\button_normal.png"));
							retValue.Add("warnung", Image.FromFile("..\\image\\warning.png"));
							retValue.Add("edit", Image.FromFile("..\\image\\edit.png"));
							retValue.Add("delete", Image.FromFile("..\\image\\delete.png"));
							retValue.Add("cancel", Image.FromFile("..\\image\\delete.png"));
							retValue.Add("alert_green", Image.FromFile("..\\image\\alert_green.png"));
							retValue.Add("alert_yellow", Image.FromFile("..\\image\\alert_yellow.png"));
							retValue.Add("alert_red", Image.FromFile("..\\image\\alert_red.png"));
							break;
						}
					case (int)vuApptype.apptype_vimav:
						{
							MainIcon = Properties.Resources.main_icon_vimav;
							windowBackgroundColor = Color.FromArgb(241, 241, 243);
							mainWindowBackgroundColor = Color.FromArgb(241, 241, 243);
							windowBackgroundColorImage = Color.FromArgb(230, 230, 230);
							retValue.Add("background_main", Image.FromFile("..\\image\\background.png"));
							retValue.Add("background_window", Image.FromFile("..\\image\\background_window.png"));
							retValue.Add("company_main", Image.FromFile("..\\image\\company_main.png"));
							retValue.Add("company", Image.FromFile("..\\image\\company.png"));
							retValue.Add("guard", Image.FromFile("..\\image\\guard.png"));
							retValue.Add("update", Image.FromFile("..\\image\\update.png"));
							retValue.Add("quarantaene", Image.FromFile("..\\image\\quarantaene.png"));
							retValue.Add("scan", Image.FromFile("..\\image\\scan.png"));
							retValue.Add("button_over", Image.FromFile("..\\image\\button_over.png"));
							retValue.Add("button_normal", Image.FromFile("..\\image\\button_normal.png"));
							retValue.Add("warnung", Image.FromFile("..\\image\\warning.png"));
							retValue.Add("edit", Image.FromFile("..\\image\\edit.png"));
							retValue.Add("delete", Image.FromFile("..\\image\\delete.png"));
							retValue.Add("cancel", Image.FromFile("..\\image\\delete.png"));
							retValue.Add("alert_green", Properties.Resources.alert_green);
							retValue.Add("alert_yellow", Properties.Resources.alert_yellow);
							retValue.Add("alert_red", Properties.Resources.alert_red);
							break;
						}
					case (int)vuApptype.apptype_fl1av:
						{
							MainIcon = Properties.Resources.main_icon_fl1av;
							windowBackgroundColor = Color.FromArgb(121, 216, 116);
							mainWindowBackgroundColor = Color.FromArgb(121, 216, 116);
							windowBackgroundColorImage = Color.FromArgb(230, 230, 230);
							retValue.Add("background_main", Image.FromFile("..\\image\\background.png"));
							retValue.Add("background_window", Image.FromFile("..\\image\\background_window.png"));
							retValue.Add("company_main", Image.FromFile("..\\image\\company_main.png"));
							retValue.Add("company", Image.FromFile("..\\image\\company.png"));
							retValue.Add("guard", Image.FromFile("..\\image\\guard.png"));
							retValue.Add("update", Image.FromFile("..\\image\\update.png"));
							retValue.Add("quarantaene", Image.FromFile("..\\image\\quarantaene.png"));
							retValue.Add("scan", Image.FromFile("..\\image\\scan.png"));
							retValue.Add("button_over", Image.FromFile("..\\image\\button_over.png"));
							retValue.Add("button_normal", Image.FromFile("..\\image\\button_normal.png"));
							retValue.Add("warnung", Image.FromFile("..\\image\\warning.png"));
							retValue.Add("edit", Image.FromFile("..\\image\\edit.png"));
							retValue.Add("delete", Image.FromFile("..\\image\\delete.png"));
							retValue.Add("cancel", Image.FromFile("..\\image\\delete.png"));
							retValue.Add("alert_green", Properties.Resources.alert_green);
							retValue.Add("alert_yellow", Properties.Resources.alert_yellow);
							retValue.Add("alert_red", Properties.Resources.alert_red);
							break;
						}
					case (int)vuApptype.apptype_welletor:
						{
							MainIcon = Properties.Resources.main_icon_welletor;
							analyselab = "WelleTor";
							windowBackgroundColor = Color.FromArgb(193, 211, 237);
							mainWindowBackgroundColor = Color.FromArgb(193, 211, 237);
							windowBackgroundColorImage = Color.FromArgb(230, 230, 230);
							retValue.Add("background_main", Image.FromFile("..\\image\\background.png"));
							retValue.Add("background_window", Image.FromFile("..\\image\\background_window.png"));
							retValue.Add("company_main", Image.FromFile("..\\image\\company_main.png"));
							retValue.Add("company", Image.FromFile("..\\image\\company.png"));
							retValue.Add("guard", Image.FromFile("..\\image\\guard.png"));
							retValue.Add("update", Image.FromFile("..\\image\\update.png"));
							retValue.Add("quarantaene", Image.FromFile("..\\image\\quarantaene.png"));
							retValue.Add("scan", Image.FromFile("..\\image\\scan.png"));
							retValue.Add("button_over", Image.FromFile("..\\image\\button_over.png"));
							retValue.Add("button_normal", Image.FromFile("..\\image\\button_normal.png"));
							retValue.Add("warnung", Image.FromFile("..\\image\\warning.png"));
							retValue.Add("edit", Image.FromFile("..\\image\\edit.png"));
							retValue.Add("delete", Image.FromFile("..\\image\\delete.png"));
							retValue.Add("cancel", Image.FromFile("..\\image\\delete.png"));
							retValue.Add("alert_green", Image.FromFile("..\\image\\alert_green.png"));
							retValue.Add("alert_yellow", Image.FromFile("..\\image\\alert_yellow.png"));
							retValue.Add("alert_red", Image.FromFile("..\\image\\alert_red.png"));

							// Only this branch adds the four button_* keys, so looking them up for
							// any other type returns null.
							retValue.Add("button_scan", Image.FromFile("..\\image\\button_scan.png"));
							retValue.Add("button_quarantaene", Image.FromFile("..\\image\\button_quarantaene.png"));
							retValue.Add("button_update", Image.FromFile("..\\image\\button_update.png"));
							retValue.Add("button_guard", Image.FromFile("..\\image\\button_guard.png"));

							break;
						}
					// The default branch also covers any app type not listed above, and it is the
					// only place, besides the fallback, that adds "main_icon".
					default: // VU 
						{
							MainIcon = Properties.Resources.main_icon_vu;
							windowBackgroundColor = Color.FromArgb(193, 56, 40);
							mainWindowBackgroundColor = Color.FromArgb(193, 56, 40);
							windowBackgroundColorImage = Color.FromArgb(255, 255, 255);
							retValue.Add("main_icon", Properties.Resources.main_icon_vu);
							retValue.Add("background_main", Properties.Resources.background_main);
							retValue.Add("background_window", Properties.Resources.background_window);
							retValue.Add("company_main", Properties.Resources.raltano_main);
							retValue.Add("company", Properties.Resources.logo_raltano_vu);
							retValue.Add("guard", Properties.Resources.guard);
							retValue.Add("update", Properties.Resources.update);
							retValue.Add("quarantaene", Properties.Resources.quarantaene);
							retValue.Add("scan", Properties.Resources.scan);
							retValue.Add("button_over", Properties.Resources.button_over);
							retValue.Add("button_normal", Properties.Resources.button_normal);
							retValue.Add("warnung", Properties.Resources.warning);
							retValue.Add("edit", Properties.Resources.edit);
							retValue.Add("delete", Properties.Resources.delete);
							retValue.Add("cancel", Properties.Resources.cancel);
							retValue.Add("alert_green", Properties.Resources.alert_green);
							retValue.Add("alert_yellow", Properties.Resources.alert_yellow);
							retValue.Add("alert_red", Properties.Resources.alert_red);
							break;
						}
				}
			}
			catch
			{
				MainIcon = Properties.Resources.main_icon_vu;
				productName = "virus.utilities";
				productType = "VU";
				analyselab = "RALTANO";
				MY_APPTYPE = (int)renmevia.vuApptype.apptype_vu;
				windowBackgroundColor = Color.FromArgb(193, 56, 40);
				mainWindowBackgroundColor = Color.FromArgb(193, 56, 40);
				windowBackgroundColorImage = Color.FromArgb(255, 255, 255);
				// Clear removes the entries a branch added before it failed, so the Add calls
				// below cannot throw on a duplicate key.
				retValue.Clear();
				retValue.Add("main_icon", Properties.Resources.main_icon_vu);
				retValue.Add("background_main", Properties.Resources.background_main);
				retValue.Add("background_window", Properties.Resources.background_window);
				retValue.Add("company_main", Properties.Resources.raltano_main);
				retValue.Add("company", Properties.Resources.logo_raltano_vu);
				retValue.Add("guard", Properties.Resources.guard);
				retValue.Add("update", Properties.Resources.update);
				retValue.Add("quarantaene", Properties.Resources.quarantaene);
				retValue.Add("scan", Properties.Resources.scan);
				retValue.Add("button_over", Properties.Resources.button_over);
				retValue.Add("button_normal", Properties.Resources.button_normal);
				retValue.Add("warnung", Properties.Resources.warning);
				retValue.Add("edit", Properties.Resources.edit);
				retValue.Add("delete", Properties.Resources.delete);
				retValue.Add("cancel", Properties.Resources.cancel);
				retValue.Add("alert_green", Properties.Resources.alert_green);
				retValue.Add("alert_yellow", Properties.Resources.alert_yellow);
				retValue.Add("alert_red", Properties.Resources.alert_red);
			}
			// All APPTYPES
			retValue.Add("logo_raltano", Properties.Resources.logo_raltano);
			// Images shared by every app type are added after the branch or the fallback. None of
			// their keys are used above, so Add cannot collide; tree_netdrive reuses the hard-disk
			// image.
			retValue.Add("tree_unselected", Properties.Resources.tree_unselected);
			retValue.Add("tree_selected_grey", Properties.Resources.tree_selected_grey);
			retValue.Add("tree_selected", Properties.Resources.tree_selected);
			retValue.Add("tree_computer", Properties.Resources.tree_computer);
			retValue.Add("tree_floppy", Properties.Resources.tree_floppy);
			retValue.Add("tree_harddisk", Properties.Resources.tree_harddisk);
			retValue.Add("tree_cddrive", Properties.Resources.tree_cddrive);
			retValue.Add("tree_netdrive", Properties.Resources.tree_harddisk);
			retValue.Add("tree_removeable", Properties.Resources.tree_removeable);
			retValue.Add("tree_folder", Properties.Resources.tree_folder);
			retValue.Add("tree_file", Properties.Resources.tree_file);

			// The caller stores this table in VUImages; it holds one branch's keys, or the
			// fallback keys, plus the shared ones.
			return retValue;
		}

	}
}
