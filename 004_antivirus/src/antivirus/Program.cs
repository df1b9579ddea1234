/*
 * Starts the antivirus user interface. Main limits DLL loading to System32 and then hands off to
 * ActualMain. ActualMain reads the command line or the Windows Security Center parameters and
 * opens a pipe to the background service. Through a ProtoHelper built on that pipe, it fills
 * Program's shared static fields: license, product and contact data, versions, system state and
 * update times. Depending on the options, it may only register an activation code or a license
 * file, apply a Security Center request, hand off to a window that is already running, or show a
 * license dialog before it runs MainForm. The second form in this file asks whether to send
 * anonymously or with an email address, and remembers that choice in the current user's registry.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using RenmeVia;
using System.Xml.Serialization;
using System.Runtime.ConstrainedExecution;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.ComponentModel;
using System.Net.Configuration;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace antivirus
{
    /// <summary>
    /// Static state shared by the whole GUI. Nearly every field is filled once during ActualMain
    /// and then read by the forms.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Created in ActualMain just before MainForm, or on first use by CheckAuthorization.
        /// GetAuthToken returns an empty string until it exists, while the other wrappers below use
        /// it directly and so need it created first.
        /// </summary>
        private static AuthorizationForm _authorizationForm = null;
        /// <summary>
        /// Opened in ActualMain. If it is not open, the run ends before any of the service-backed
        /// fields are filled.
        /// </summary>
        public static PipeCommands PipeClient = null;
        public static ProtoHelper protoHelper = null;
        public static RenmeVia.settings.ScanSettings scanSettings = null;
        public static RenmeVia.settings.ExclusionSettings exclusionSettings = null;

        public static bool CloseWithoutAsking = false;

        /// <summary>
        /// Set to true when a license file was passed, when a Security Center renew dialog returns
        /// OK, or when the license dialog returns OK (or Abort on a cloud product). After a
        /// Security Center start without an update request, a false value ends the process.
        /// </summary>
        public static bool ShowLicense = false;

        /// <summary>
        /// Named, so every process using this name shares it. The constructor asks for initial
        /// ownership for the thread that initializes Program. ShowSingleInstanceOfWindow then tries
        /// to take it without waiting.
        /// </summary>
        private static Mutex ActivateOrLicenseWindowMutex = new Mutex(true, "{D93ECBE4-641B-45A1-AFF3-33C1493D15A3}");

        private static bool _hasLicense;
        /// <summary>
        /// The event is raised only on a real change, so assigning the same value twice fires
        /// StaticPropertyChanged at most once.
        /// </summary>
        public static bool HasLicense
        {
            get { return _hasLicense; }
            set
            {
                if (_hasLicense != value)
                {
                    _hasLicense = value;
                    OnPropertyChanged(nameof(HasLicense));
                }
            }
        }
        public static string Serialnumber;
        public static string DealerName;
        public static string DealerUrl;
        /// <summary>
        /// LoadLicense clamps this at 0, so an expired license reads 0 and never a negative count.
        /// </summary>
        public static int DaysLeft;

        public static bool IsCloudProduct = false;
        public static string AppUserModelId;

        public static string ProductName;
        public static string ProductType;
        public static string AnalyselabCompanyName;
        public static string ContactName;
        public static string ContactOffice;
        public static string ContactWebshop;
        public static string ContactAddress;

        /// <summary>
        /// Filled by GetDeviceInfos inside InitializeProductInfos.
        /// </summary>
        public static uint Sid = 0;


        public static ProtoHelper.Versions versions;
        public static Globals.WatchState watchState = Globals.WatchState.INACTIVE;
        public static Globals.StatSysscan sysScanStat = Globals.StatSysscan.STAT_SYSSCAN_NONE;
        public static DateTime lastUpdate;
        public static DateTime nextUpdate;
        public static bool vdbNeedsUpdate;

        public static MainForm MainForm;

        /// <summary>
        /// ShowSingleInstanceOfWindow uses this message id to bring another instance's window to
        /// the front.
        /// </summary>
        public static readonly int WM_SHOWME = WindowFinder.RegisterWindowMessage("WM_SHOWME");
        public const int WM_QUERYENDSESSION = Win32.WM_QUERYENDSESSION;
        public const int WM_ENDSESSION = Win32.WM_ENDSESSION;
        /// <summary>
        /// Localized and registered in ActualMain after Lang.Initialize, and unregistered in Main
        /// once ActualMain has returned.
        /// </summary>
        public static MessageBoxManager messageBoxManager = new MessageBoxManager();

        /// <summary>
        /// With LOAD_LIBRARY_SEARCH_SYSTEM32, later library loads in this process search only the
        /// System32 folder by default. version.dll is then loaded by full path from that folder
        /// before any other work is done. The ExitCode from ActualMain becomes the process exit
        /// code.
        /// </summary>
        [STAThread]
        private static int Main(string[] parameters)
        {
 
            // Protect agains DLL Hoohing 
            SetDefaultDllDirectories(LOAD_LIBRARY_SEARCH_SYSTEM32);
            string versionDllPath = Path.Combine(Environment.SystemDirectory, "version.dll");
            IntPtr handle = LoadLibraryEx(versionDllPath, IntPtr.Zero, LOAD_LIBRARY_SEARCH_SYSTEM32);

            ExitCode result = ActualMain(parameters);

            messageBoxManager.Unregister();
            Application.Exit();

            return (int)result;
        }

        /// <summary>
        /// The order of steps matters. Localization comes before the message box manager. The pipe
        /// comes before ProtoHelper, and ProtoHelper comes before the settings, the license and the
        /// product data. Branding is loaded before the first window that uses it, and the license
        /// state is loaded before any test of HasLicense or DaysLeft.
        /// </summary>
        private static ExitCode ActualMain(string[] parameters)
        {
            Thread.CurrentThread.Name = "Main";

            // Add the event handler for handling UI thread exceptions to the event.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);

            // Enable Windows XP Wisual Effects
            Application.EnableVisualStyles();

            // Set compatible text rendering
            Application.SetCompatibleTextRenderingDefault(false);

            // A non-empty registry value means a prerequisite installation is running. Its modal
            // dialog blocks here until closed, and startup then continues.
            if (RegistryHelper.GetCurrentlyRunningPrerequisiteInstallation() != string.Empty)
            {
                PrerequisiteInstallation preq = new PrerequisiteInstallation();
                preq.ShowDialog();
                preq.Close();
            }

            // Both elements stay null unless a GUI option is parsed or a Security Center update
            // fakes one. A null argv[0] matches none of the string comparisons below.
            string[] argv = new string[2];

            // first set our directory
            System.IO.Directory.SetCurrentDirectory(Application.StartupPath);

            // main installation directory
            if (string.IsNullOrEmpty(Folders.GetInstallationDir()))
            {
                MessageBox.Show("Cannot get MainPath from registry!", ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            bool fOptionActivationWindow = false;
            bool fOptionActivateCode = false;
            ActivationCode activationCode = null;
            #region license
            string liceseFilePath = "";
            #endregion

            // initialize localization
            Lang.Initialize();
            messageBoxManager.LocalizeButtonTexts();
            messageBoxManager.Register();

            // The parameters are passed by ref, so the array used by the later parsing and by the
            // service log message is whatever this call leaves behind.
            WindowsSecurityCenter wsc = WindowsSecurityCenter.ParseCommandlineParameters(ref parameters);

            // A Security Center start skips the normal option parsing, so argv stays null unless
            // the update request below fills it. A Windows upgrade migration returns before the
            // pipe is ever opened.
            if (wsc.StartedBySecurityCenter())
            {
                // This is for windows 8 and an application already installed
                if (wsc.WindowsUpgrade)
                {
                    wsc.RunWindowsUpgradeMigrationCode();

                    // No need to start the GUI
                    return ExitCode.ExitCodeSuccess;
                }
            }
            else
            {
                // An activation code option with no value after it throws here, and the process
                // exits with -2 without showing any UI.
                try
                {
                    ParseCmdlineParameters(parameters, ref argv, ref fOptionActivationWindow, ref fOptionActivateCode, ref activationCode, ref liceseFilePath);
                }
                catch (InvalidActivationCodeException ex)
                {
                    Console.WriteLine(ex.ToString());
                    return ExitCode.ExitCodeInvalidActivationCode;
                }
            }

            // open pipe client -- we dont set up our own server
            PipeClient = new PipeCommands(16385u);
            // If the service pipe cannot be opened and another window of this executable exists,
            // that window is brought forward and the process exits with -1. Otherwise a connection
            // error is shown and the exit code is also -1.
            if (!PipeClient.IsOpen())
            {
                // OK we are called a second time, the first instance is still active
                WindowFinder wf = new WindowFinder();
                if (wf.FindOtherWindowOfSameExe())
                {
                    wf.BringToForeground();
                    return ExitCode.ExitCodeFailed;
                }

                MessageBox.Show(Lang.Get("ProgrammKeineVerbindungService"), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ExitCode.ExitCodeFailed;
            }

            // ProtoHelper calls back into these three static methods, so service requests get
            // their token and authorization checks from the shared AuthorizationForm.
            protoHelper = new ProtoHelper(
                PipeClient,
                GetAuthToken,
                CheckAuthorization,
                IncreaseNc);

            scanSettings = new RenmeVia.settings.ScanSettings(protoHelper);
            exclusionSettings = new RenmeVia.settings.ExclusionSettings(protoHelper);

            // Sets HasLicense and DaysLeft. The Security Center disable check, the license dialogs
            // and IsConfigurationAllowed all read these values later.
            LoadLicense();

            InitializeProductInfos();

            versions = protoHelper.GetAllVersions();

            GetSystemState();

            protoHelper.GetUpdateTimes(out lastUpdate, out nextUpdate, out vdbNeedsUpdate);

            // Loaded before any window below is shown; SendRaltano reads Branding.Images.
            Branding.LoadImagesFiles();

            #region license
            // The -ACTIVATE option shows only the activation window and then ends with success,
            // whatever happened in that window.
            if (fOptionActivationWindow)
            {
                ShowSingleInstanceOfWindow(WindowsShown.ActivationWindow);

                // we activated, exit normally
                return ExitCode.ExitCodeSuccess;
            }
            else if (fOptionActivateCode || (1 < liceseFilePath.Length))
            {
                try
                {
                    string licenseInfo = string.Empty;

                    // The license text comes from registering the activation code, or else from
                    // the file. If the file does not exist, licenseInfo stays empty and is still
                    // passed to AddLicense.
                    if (fOptionActivateCode)
                    {
                        licenseInfo = ActivationHelper.RegisterActivationCode(activationCode);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(liceseFilePath))
                        {
                            if (File.Exists(liceseFilePath))
                            {
                                licenseInfo = File.ReadAllText(liceseFilePath);
                            }
                        }
                    }

                    Globals.AddLicenseResult addLicenseResult = ActivationHelper.AddLicense(licenseInfo);

                    // Activation by code never opens the GUI. The exit code is 0 when the license
                    // was added or already exists, and -4 otherwise.
                    if (fOptionActivateCode)
                    {
                        if (Globals.AddLicenseResult.LICENSE_OK == addLicenseResult || Globals.AddLicenseResult.LICENSE_EXISTS == addLicenseResult)
                        {
                            return ExitCode.ExitCodeSuccess;
                        }
                        else
                        {
                            Console.WriteLine("Could not add license");
                            return ExitCode.ExitCodeAddLicenseFailed;
                        }
                    }

                    // we also don't activate here;
                    // we just show the license window, because this block only get here when the service does not have a license at all.

                    ShowLicense = true;
                    // On the license-file path the GUI still starts with ShowLicense set. Failures
                    // only show a message, with a different text when the license already exists.
                    if (Globals.AddLicenseResult.LICENSE_OK != addLicenseResult)
                    {
                        if (Globals.AddLicenseResult.LICENSE_EXISTS == addLicenseResult)
                        {
                            MessageBox.Show(Lang.Get("LicenseLizenzBereitsVorhanden"), Lang.Get("LicenseLizenz"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(Lang.Get("LicenseNichtHinzugefuegt"), Lang.Get("LicenseLizenz"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (ActivationException activationException)
                {
                    Console.WriteLine(activationException.ToString());
                    return ExitCode.ExitCodeActivationFailed;
                }
                catch (InvalidActivationCodeException invalidActivationCodeException)
                {
                    Console.WriteLine(invalidActivationCodeException.ToString());
                    return ExitCode.ExitCodeInvalidActivationCode;
                }
            }
            #endregion license

            // When true, the first-start license dialog below is skipped, because the renew
            // request has already shown it.
            bool RenewWithNewLicense = false;

            // The enable, disable, update and renew flags are each checked on their own, so more
            // than one of them can act in a single start.
            if (wsc.StartedBySecurityCenter())
            {
                string msg = "WSC started AV and requested: " + string.Join(" ", parameters);
                protoHelper.WriteToServiceLog(common.LogLevel.Info, msg);

                // enable command may never be combined with other options so its exclusive
                if (wsc.Enable)
                {
                    protoHelper.SetSettings(scanSettings.SetSystemProtection(true, true));
                }

                // disable my be received without license, too
                if (wsc.Disable)
                {
                    // Don't disable watcher if a license is still available, because this is the case when WSC does't wait for the license
                    // to expire and disables AV
                    if (!HasLicense)
                    {
                        protoHelper.SetSettings(scanSettings.SetSystemProtection(false, true));
                    }

                    else
                    {
                        protoHelper.WriteToServiceLog(common.LogLevel.Info, "Disable call received, but license is still valid. Ignoring the call!");
                    }
                }
                if (wsc.Update)
                {
                    protoHelper.StartUpdate();
                    // MainForm receives this value as if SHOWAUTOUPDATE had been passed on the
                    // command line.
                    argv[0] = "SHOWAUTOUPDATE";   // fake an option to update everything
                    argv[1] = "";
                }
                if (wsc.Renew)
                {
                    RenewWithNewLicense = true;
                    ShowLicense = (ShowSingleInstanceOfWindow(WindowsShown.LicenseDialog) == DialogResult.OK);
                }
                // Example: a Security Center start with only Enable leaves ShowLicense false and
                // Update false, so the process returns 0 without opening the GUI. A start with
                // Update continues to MainForm.
                if (ShowLicense == false)
                {
                    if (wsc.Update)
                    {
                        // continue
                    }
                    else
                    {
                        return ExitCode.ExitCodeSuccess;
                    }
                }
            }

            ScanInfo scanInfo = null;

            #region setup WindowFinder.FindOtherWindowOfSameExe
            // Checks for a running UI after the license handling. A SCAN request asks the user
            // whether to close the other window and scan here. Any other option only forwards the
            // request to that window and exits.
            WindowFinder wf2 = new WindowFinder();
            if (wf2.FindOtherWindowOfSameExe())
            {
                if (argv[0] == "SCAN")
                {
                    scanInfo = ParseScanInfoOrExit(argv);
                    DialogResult result = MessageBox.Show(Lang.Get("ExitProgramAndScan").Replace("%pn", ProductName), Lang.Get("MainMenuBeenden").Replace("%pn", ProductName), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        // When the user declines, the scan request is reported as aborted and this
                        // instance exits successfully.
                        IkProcHelper.NotifyScanAborted();

                        // somebody order a scan from the console or from WISc while someone else was working in the user interface
                        return ExitCode.ExitCodeSuccess;
                    }

                    wf2.CloseOtherWindow();
                    // Waits for the other window to go away, with 2000 as the wait argument,
                    // before this instance builds its own MainForm.
                    wf2.WaitForOtherWindowToClose(2000);
                }
                else
                {
                    if (argv[0] == "VIRUSFOUND")
                    {
                        // For VIRUSFOUND, the other window is sent WM_SWITCH_TAB with argument 2
                        // before it is brought forward.
                        wf2.SendMessage(Globals.WM_SWITCH_TAB, 2);

                    }
                    wf2.BringToForeground();
                    return ExitCode.ExitCodeSuccess;
                }
            }
            #endregion

            // Created here so the authorization wrappers below have a form to call for the whole
            // life of MainForm.
            _authorizationForm = new AuthorizationForm();
            // no license
            // first start, but there is no license dialog, no xml config file and so on
            if (false == RenewWithNewLicense && true != HasLicense && argv[0] != "SHOWLICENSE" && argv[0] != "SCAN")
            {
                DialogResult result = ShowSingleInstanceOfWindow(WindowsShown.LicenseDialog);

                // OK sets ShowLicense, and so does Abort on a cloud product. SHOWLICENSEANDQUIT,
                // or Abort on other products, ends the process. Any other result, such as Cancel,
                // falls through to MainForm.
                if (result == DialogResult.OK)
                {
                    ShowLicense = true;
                }
                // i.e. stop wasn't started, show the license renew text
                else if (result == DialogResult.Abort && IsCloudProduct)
                {
                    ShowLicense = true;
                }
                else if (argv[0] == "SHOWLICENSEANDQUIT" || result == DialogResult.Abort)
                {
                    return ExitCode.ExitCodeSuccess;
                }
            }

            // everything fine, start oour gui
            MainForm = new MainForm(argv, scanInfo);

            // Blocks until MainForm closes. After that the process returns success.
            Application.Run(MainForm);

            return ExitCode.ExitCodeSuccess;
        }

        /// <summary>
        /// Builds ScanInfo from argv. If that throws InvalidOperationException, the message is
        /// logged, an error box is shown, Application.Exit is requested and null is returned to the
        /// caller.
        /// </summary>
        private static ScanInfo ParseScanInfoOrExit(string[] argv)
        {
            ScanInfo scanInfo = null;

            try
            {
                scanInfo = new ScanInfo(argv);
            }
            catch (InvalidOperationException ex)
            {
                protoHelper.WriteToServiceLog(common.LogLevel.Info, ex.Message);
                System.Windows.Forms.MessageBox.Show(Lang.Get("MainScanNichtGestartet"), Lang.Get("MainScanScan"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Application.Exit();
            }
            return scanInfo;
        }

        /// <summary>
        /// Copies the service's contact data into the static fields used in window titles and
        /// texts. It also reads Sid, AppUserModelId and IsCloudProduct. IsCloudProduct chooses the
        /// license dialog variant.
        /// </summary>
        private static void InitializeProductInfos()
        {
            common.ContactInfo contactInfo = protoHelper.GetContactInfos();

            AnalyselabCompanyName = contactInfo.AnalysisLab;
            ProductName = contactInfo.ProductName;
            ProductType = contactInfo.ProductType;
            ContactName = contactInfo.ContactName;
            ContactOffice = contactInfo.Office;
            ContactWebshop = contactInfo.Webshop;
            ContactAddress = contactInfo.Address;

            protoHelper.GetDeviceInfos(out Sid);
            // Notifications need this information
            protoHelper.GetProductInfo(out AppUserModelId, out IsCloudProduct);
        }
        /// <summary>
        /// A license counts only if its serial number is non-empty and it has not expired. Serial
        /// number, dealer and days left are copied even when it does not count.
        /// </summary>
        public static void LoadLicense()
        {
            command.BestLicense lic = protoHelper.GetLicense();

            HasLicense = !string.IsNullOrEmpty(lic.License.SerialNumber) && !lic.HasExpired;

            Serialnumber = lic.License.SerialNumber;
            DealerName = lic.License.Dealer;
            DealerUrl = lic.License.DealerUrl;

            // The end date is measured from midnight today, and .Days keeps whole days only. For
            // example, an end date 2 days and 18 hours ahead gives 2, and yesterday gives -1,
            // which is stored as 0.
            var daysLeft = (lic.License.EndDate.ToDateTime() - DateTime.Today).Days;

            DaysLeft = daysLeft > 0 ? daysLeft : 0;
        }

        /// <summary>
        /// Refreshes watchState and sysScanStat from the service. It is public, so other code can
        /// call it again later.
        /// </summary>
        public static void GetSystemState()
        {
            protoHelper.GetSystemState(out watchState, out sysScanStat);
        }

        /// <summary>
        /// These values are returned from Main as the process exit code. Zero means success, and
        /// each negative value names a failure.
        /// </summary>
        enum ExitCode
        {
            ExitCodeSuccess = 0,
            ExitCodeFailed = -1,
            ExitCodeInvalidActivationCode = -2,
            ExitCodeActivationFailed = -3,
            ExitCodeAddLicenseFailed = -4,
            ExitCodePermissionError = -5
        };

        enum WindowsShown
        {
            LicenseDialog = 0,
            ActivationWindow = 1
        };

        // 'Allow One Window Per Process and Language' pattern
        // for license window and activation form
        private static DialogResult ShowSingleInstanceOfWindow(WindowsShown showWindow)
        {
            // Acquire Mutex
            bool bMutex = false;
            // A zero timeout means this never blocks. An AbandonedMutexException means the
            // previous owner ended without releasing the mutex. Ownership is still granted in that
            // case, so it is treated as acquired and logged.
            try
            {
                bMutex = ActivateOrLicenseWindowMutex.WaitOne(TimeSpan.Zero, true);
            }
            catch (AbandonedMutexException)
            {
                bMutex = true;
                protoHelper.WriteToServiceLog(common.LogLevel.Alert, "AbandonedMutexException at ShowSingleInstanceOfLicenseDialogWindow");
            }


            // Abort stays the result when the mutex is not acquired, and callers treat Abort like
            // a declined dialog.
            DialogResult dialogResult = DialogResult.Abort;
            if (bMutex)
            {
                switch (showWindow)
                {
                    case WindowsShown.LicenseDialog:
                        // Cloud and regular products get different license dialogs. Both receive
                        // DaysLeft, and the form's DialogResult is passed back.
                        if (IsCloudProduct)
                        {
                            LicenseMissingDialogCloud licenseForm = new LicenseMissingDialogCloud(DaysLeft);
                            licenseForm.ShowDialog();
                            dialogResult = licenseForm.DialogResult;
                        }
                        else
                        {
                            LicenseMissingDialog licenseForm = new LicenseMissingDialog(DaysLeft);
                            licenseForm.ShowDialog();
                            dialogResult = licenseForm.DialogResult;
                        }
                        break;
                    // The result is set to OK before the window runs. Application.Run here runs a
                    // message loop of its own until ActivationForm closes.
                    case WindowsShown.ActivationWindow:
                        dialogResult = DialogResult.OK;

                        Application.EnableVisualStyles();
                        Application.Run(new ActivationForm());
                        break;
                }

                // Released after the window closes, so a later call in this process can take the
                // mutex again.
                ActivateOrLicenseWindowMutex.ReleaseMutex();
            }
            else
            {
                // Another process holds the mutex. Its window is brought forward using WM_SHOWME,
                // an exit is requested, and Abort is returned.
                WindowFinder.BringToForeground(WM_SHOWME);
                Application.Exit();

                dialogResult = DialogResult.Abort;
            }
            return dialogResult;
        }

        // Event raised when a property has changed
        public static event EventHandler<PropertyChangedEventArgs> StaticPropertyChanged;
        /// <summary>
        /// Nested here, so inside Program this type takes the place of the System.ComponentModel
        /// class of the same name.
        /// </summary>
        public class PropertyChangedEventArgs : EventArgs
        {
            public string PropertyName { get; }
            public PropertyChangedEventArgs(string propertyName)
            {
                PropertyName = propertyName;
            }
        }
        /// <summary>
        /// The sender is null because the property and the event are static.
        /// </summary>
        protected static void OnPropertyChanged(string propertyName)
        {
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// An argument is an option when it starts with "-" or "/", and options are matched
        /// case-insensitively via ToUpper. The first GUI option stops parsing, and everything after
        /// it is copied into argv. Example: ["/scan","a","b"] gives argv ["SCAN","a","b"], and
        /// ["-virusfound"] gives ["VIRUSFOUND",""].
        /// </summary>
        private static void ParseCmdlineParameters(string[] parameters, ref string[] argv, ref bool fOptionActivationWindow, ref bool fOptionActivateCode, ref ActivationCode activationCode, ref string LiceseFilePath)
        {
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].StartsWith("-") || parameters[i].StartsWith("/"))
                {
                    string opt = parameters[i].Substring(1).ToUpper();
                    if (opt == "SCAN" || opt == "SHOWVIRUSSCAN" || opt == "SHOWSYSTEMSTATUS" || opt == "VIRUSFOUND" || opt == "SHOWAUTOUPDATE" || opt == "SHOWLICENSE" || opt == "SHOWLICENSEANDQUIT" || opt == "INFECTED")
                    {
                        // new array length from the rest of the parameters
                        if ((parameters.Length - i) < 2)
                        {
                            // allocate for at least 2 (null filled, just in case anybody wants to access them in MainForm())
                            argv = new string[2];
                        }
                        else
                        {
                            argv = new string[parameters.Length - i];
                        }

                        argv[0] = opt;
                        argv[1] = "";

                        // fill with rest accordingly
                        for (int j = 1; (j + i) < parameters.Length; j++)
                        {
                            argv[j] = parameters[j + i];
                        }

                        break;
                    }

                    if (opt == "ACTIVATE")
                    {
                        fOptionActivationWindow = true;
                    }

                    if (opt == "ACTIVATIONCODE")
                    {
                        fOptionActivateCode = true;

                        // The pre-increment consumes the code, so the loop never examines it as an
                        // option. A missing code throws InvalidActivationCodeException.
                        if (++i < parameters.Length)
                        {
                            activationCode = new ActivationCode(parameters[i]);
                        }
                        else
                        {
                            Console.WriteLine("Activation code is missing");
                            throw new InvalidActivationCodeException();
                        }
                    }
                    else if (opt == "ADDLICENSE")
                    {
                        LiceseFilePath = "";
                        // The path is always taken from parameters[1], which is the value after
                        // the option when -ADDLICENSE is the first argument.
                        if (2 <= parameters.Length)
                        {
                            LiceseFilePath = parameters[1];
                        }
                    }
                }
            }
        }

        public static bool IsAdminPasswordSet()
        {
            return protoHelper.IsAdminPasswordSet();
        }

        public static void AuthorizationFormUpdateLanguage()
        {
            _authorizationForm.SetTextInControls();
        }

        /// <summary>
        /// Creates the authorization form if ProtoHelper calls back before ActualMain has created
        /// it.
        /// </summary>
        public static bool CheckAuthorization()
        {
            if (_authorizationForm == null)
            {
                _authorizationForm = new AuthorizationForm();
            }

            return _authorizationForm.CheckAuthorization();
        }

        /// <summary>
        /// Returns an empty token while no authorization form exists, so early service calls can
        /// still be made.
        /// </summary>
        public static string GetAuthToken()
        {
            if (_authorizationForm != null)
            {
                return _authorizationForm.GetAuthToken();
            }

            return string.Empty;
        }

        public static void IncreaseNc()
        {
            _authorizationForm.IncreaseNc();
        }

        public static bool IsProtectionActive()
        {
            return _authorizationForm.IsProtectionActive();
        }

        public static bool DisableProtection()
        {
            return _authorizationForm.DisableProtection();
        }

        public static core.Settings SetPassword(string newPassword)
        {
            return _authorizationForm.SetPassword(newPassword);
        }

        /// <summary>
        /// Removing the password is the same as setting it to an empty string.
        /// </summary>
        public static core.Settings RemovePassword()
        {
            return _authorizationForm.SetPassword(string.Empty);
        }

        /// <summary>
        /// Configuration is allowed only while a valid license is loaded.
        /// </summary>
        public static bool IsConfigurationAllowed()
        {
            return Program.HasLicense == true;
        }

        /// <summary>
        /// Win32 imports used by Main. 0x800 is the documented LOAD_LIBRARY_SEARCH_SYSTEM32 flag.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadLibraryEx(string lpLibFileName, IntPtr hFile, uint dwFlags);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetDefaultDllDirectories(uint DirectoryFlags);
        private const uint LOAD_LIBRARY_SEARCH_SYSTEM32 = 0x00000800;
    }


    /// <summary>
    /// Dialog that asks whether to send to the analysis lab, either anonymously or with an email
    /// address. Yes saves a changed choice, checks the address in mail mode and closes with
    /// DialogResult.Yes. No closes with Cancel.
    /// </summary>
    public class SendRaltano : Form
    {
        #region KL Wizard Template Purposes
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// bNo has DialogResult Cancel and is the CancelButton, so it closes the form without any
        /// code. bYes has no DialogResult, so bYes_Click decides whether the form closes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbAnonym = new System.Windows.Forms.RadioButton();
            this.rbMail = new System.Windows.Forms.RadioButton();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lInfo = new System.Windows.Forms.Label();
            this.bNo = new antivirus.MyModernButton(this.components);
            this.bYes = new antivirus.MyModernButton(this.components);
            this.SuspendLayout();
            // 
            // rbAnonym
            // 
            this.rbAnonym.AutoEllipsis = true;
            this.rbAnonym.BackColor = System.Drawing.Color.Transparent;
            this.rbAnonym.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbAnonym.Checked = true;
            this.rbAnonym.Location = new System.Drawing.Point(15, 75);
            this.rbAnonym.Name = "rbAnonym";
            this.rbAnonym.Size = new System.Drawing.Size(319, 40);
            this.rbAnonym.TabIndex = 0;
            this.rbAnonym.TabStop = true;
            this.rbAnonym.Text = "rbAnonym";
            this.rbAnonym.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbAnonym.UseVisualStyleBackColor = false;
            this.rbAnonym.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbMail
            // 
            this.rbMail.AutoEllipsis = true;
            this.rbMail.BackColor = System.Drawing.Color.Transparent;
            this.rbMail.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbMail.Location = new System.Drawing.Point(15, 110);
            this.rbMail.Name = "rbMail";
            this.rbMail.Size = new System.Drawing.Size(319, 40);
            this.rbMail.TabIndex = 1;
            this.rbMail.TabStop = true;
            this.rbMail.Text = "rbMail";
            this.rbMail.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbMail.UseVisualStyleBackColor = false;
            this.rbMail.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // tbEmail
            // 
            this.tbEmail.Enabled = false;
            this.tbEmail.Location = new System.Drawing.Point(31, 155);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(303, 21);
            this.tbEmail.TabIndex = 2;
            // 
            // lInfo
            // 
            this.lInfo.AutoEllipsis = true;
            this.lInfo.BackColor = System.Drawing.Color.Transparent;
            this.lInfo.Location = new System.Drawing.Point(12, 20);
            this.lInfo.Name = "lInfo";
            this.lInfo.Size = new System.Drawing.Size(325, 50);
            this.lInfo.TabIndex = 3;
            this.lInfo.Text = "lInfo";
            // 
            // bNo
            // 
            this.bNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bNo.Location = new System.Drawing.Point(241, 190);
            this.bNo.MyText = "bNo";
            this.bNo.MyVisible = true;
            this.bNo.Name = "bNo";
            this.bNo.Size = new System.Drawing.Size(93, 27);
            this.bNo.TabIndex = 4;
            this.bNo.UseVisualStyleBackColor = false;
            this.bNo.Click += new System.EventHandler(this.bNo_Click);
            // 
            // bYes
            // 
            this.bYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bYes.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bYes.Location = new System.Drawing.Point(31, 190);
            this.bYes.MyText = "bYes";
            this.bYes.MyVisible = true;
            this.bYes.Name = "bYes";
            this.bYes.Size = new System.Drawing.Size(93, 27);
            this.bYes.TabIndex = 3;
            this.bYes.UseVisualStyleBackColor = false;
            this.bYes.Click += new System.EventHandler(this.bYes_Click);
            // 
            // SendRaltano
            // 
            this.AcceptButton = this.bYes;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.bNo;
            this.ClientSize = new System.Drawing.Size(358, 240);
            this.Controls.Add(this.bNo);
            this.Controls.Add(this.bYes);
            this.Controls.Add(this.lInfo);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.rbMail);
            this.Controls.Add(this.rbAnonym);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSendRaltano";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Disposes the component container that the two buttons were created with, then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private System.Windows.Forms.RadioButton rbAnonym;
        private System.Windows.Forms.RadioButton rbMail;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label lInfo;
        private antivirus.MyModernButton bYes;
        private antivirus.MyModernButton bNo;

        /// <summary>
        /// Per-user registry key and value names that hold the last email address and the anonymous
        /// choice.
        /// </summary>
        private const string GUARDX_KEY = @"HKEY_CURRENT_USER\SOFTWARE\Raltano\guardx";
        private const string SENDANONYMOUS = "sendanonymous";
        private const string EMAILSENDER = "emailsender";

        /// <summary>
        /// Snapshot of the values read from the registry. bYes_Click compares against it and writes
        /// only when something changed.
        /// </summary>
        string _EmailOld = string.Empty;
        bool _SendAnonymOld = true;

        public SendRaltano()
        {
            Icon = Branding.MainIcon;

            // %al in the localized texts is replaced by the analysis lab name read from the
            // service in InitializeProductInfos.
            this.Text = Lang.Get("MainViruslistRaltanoSenden").Replace("%al", Program.AnalyselabCompanyName);
            InitializeComponent();

            setBackgroundColorAndImages();

            lInfo.Text = Lang.Get("MainViruslistWollenVirusSenden").Replace("%al", Program.AnalyselabCompanyName);
            rbAnonym.Text = Lang.Get("SendRaltanoAnonymSenden");
            rbMail.Text = Lang.Get("SendRaltanoEmailSenden");
            bYes.MyText = Lang.Get("Ja");
            bNo.MyText = Lang.Get("Nein");

            // Registry.GetValue returns null when the key is missing, so a first run gets an empty
            // address. The anonymous choice defaults to 1, which means anonymous.
            _EmailOld = tbEmail.Text = (Registry.GetValue(GUARDX_KEY, EMAILSENDER, "") ?? "").ToString();
            _SendAnonymOld = (int)(Registry.GetValue(GUARDX_KEY, SENDANONYMOUS, 1) ?? 1) == 1 ? true : false;
            // Sets the radio buttons and the text box to match the stored choice, overriding the
            // anonymous default from InitializeComponent.
            if (_SendAnonymOld == true)
            {
                rbAnonym.Checked = true;
                rbMail.Checked = false;
                tbEmail.Enabled = false;
            }
            else
            {
                rbAnonym.Checked = false;
                rbMail.Checked = true;
                tbEmail.Enabled = true;
            }
        }

        private void setBackgroundColorAndImages()
        {
            // Uses the "background_window" image when Branding has one, with the matching color.
            // Without it, the plain window color is used.
            BackgroundImage = (System.Drawing.Image)Branding.Images["background_window"];

            if (BackgroundImage == null)
                this.BackColor = Branding.WindowBackgroundColor;
            else
                this.BackColor = Branding.WindowBackgroundColorImage;
        }

        /// <summary>
        /// Left empty because the button's DialogResult already closes the form with Cancel.
        /// </summary>
        private void bNo_Click(object sender, EventArgs e)
        {
        }

        private void bYes_Click(object sender, EventArgs e)
        {
            // Both values are written if either the address or the anonymous choice differs from
            // what was loaded.
            if (tbEmail.Text != _EmailOld || rbAnonym.Checked != _SendAnonymOld)
            {
                Registry.SetValue(GUARDX_KEY, EMAILSENDER, tbEmail.Text);
                Registry.SetValue(GUARDX_KEY, SENDANONYMOUS, rbAnonym.Checked, RegistryValueKind.DWord);
            }

            // In mail mode an invalid address shows a warning and keeps the form open. A valid one
            // is handed to the main virus list before closing with Yes.
            if (rbMail.Checked == true)
            {
                if (StringHelper.IsMail(tbEmail.Text) == false)
                {
                    MessageBox.Show(Lang.Get("SendRaltanoUngueltigeEmail"), Lang.Get("MainViruslistRaltanoSenden").Replace("%al", Program.AnalyselabCompanyName), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                MainForm.mainform.mainviruslist.EmailAddress = tbEmail.Text;
                this.DialogResult = DialogResult.Yes;
                Close(); return;
            }
            // Anonymous mode closes with Yes and passes no address on.
            this.DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// Both radio buttons share this handler, so the address box is editable only while mail
        /// mode is selected.
        /// </summary>
        private void rb_CheckedChanged(Object sender, EventArgs e)
        {
            tbEmail.Enabled = !rbAnonym.Checked;
        }
    }

}
