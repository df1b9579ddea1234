#region Using directives

using System;
using System.Security.Cryptography;
using System.Collections.Generic;

#endregion

namespace renmevia
{
    /// <summary>
    /// Summary description for PipeMethods.
    /// </summary>
    public class CPipeMethods : CPipeClient
    {
        /// <summary>
        /// Datan von GetGuardXStatus
        /// </summary>
        public bool status_email;
        public bool status_livescan;
        public bool status_internetdownloads;
        public bool status_spyware;
        public bool status_dialer;
        public bool status_autoup;
        public string ismx_host = "";
        public string stat_scanold = "";
        public string stat_watch = "";
        public string stat_sysscan = "";
        public string last_update = "";
        public string next_update = "";
        public string last_sysscan = "";
        public string next_sysscan = "";
        public string ver_service = "";
        public string ver_update = "";
        public string ver_t3 = "";
        public string ver_vdb = "";
        public string ver_vdb_date = "";
        public string main_path = "";
        public string license_serialnumber = "";
        public string license_owner = "";
        public bool running_update;
        public bool running_scan;
        public bool stat_update;
        public int max_badid;
        public int virus_exist;
        public int virus_all;
        public uint crccsid;
        public bool stat_infected;
        public bool scanning;

        // Scaninfo
        public string scanstatus = "";
        public string scanstarted = "";
        public string currentscanpath = "";
        public string filesscanned = "";
        public string directoriesscanned = "";
        public string virusfound = "";
        public string filescounted = "";
        public string scanfinished = "";


        /// <summary>
        /// Datan von GetGuardXStatusENDE
        /// </summary>

        public CPipeMethods() : base()
        {
        }

        /// <summary>
        /// Sendet ein Kommando ohne Parameter und liest die Antwort ein
        /// </summary>
        /// <returns>true, wenn der Rückgabewert 100 ist</returns>

        public bool WriteSimpleCommand(string strCommand)
        {
            int intReturn = 0;
            string strReturn = "";

            // The request is the command line followed by the end-of-stream marker; the service
            // only answers once the marker is sent.
            WriteCommand(strCommand);
            WriteEndStream();
            // The text body is read only when a return value was read, so a failed read leaves the
            // reply unconsumed and intReturn at 0.
            if (ReadReturnValue(ref intReturn, ref strReturn))
            {
                ReadTextData();
            }
            // Only status 100 counts as success; any other code, including the default 0 after a
            // failed read, yields false.
            if (intReturn == 100)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dieser Befehl gibt die verschiedenen Status der GuardX wieder
        /// <para>Hier siehst du, ob der Online-Scan aktiv ist,...</para>
        /// </summary>
        public void getGuardXStatus()
        {
            char[] separators = new char[1];
            string[] hostParts;

            separators[0] = ':';
            // All fields below are filled from the key/value pairs that ReadTextData stored for
            // this reply, so they must be read before the next command replaces them.
            if (WriteSimpleCommand("GET_GUARDXSTATUS") == true)
            {
                status_email = this.GetHashValueBool("EMAILSCAN_STATUS");
                status_livescan = this.GetHashValueBool("LIVESCAN_STATUS");
                status_internetdownloads = this.GetHashValueBool("INTERNETDOWNLOADS_STATUS");
                status_dialer = this.GetHashValueBool("DIALER_STATUS");
                status_spyware = this.GetHashValueBool("SPYWARE_STATUS");
                status_autoup = this.GetHashValueBool("AUTOUPDATE_STATUS");
                running_update = this.GetHashValueBool("UPDATE_RUNNING");
                running_scan = this.GetHashValueBool("SCAN_RUNNING");
                stat_update = this.GetHashValueBool("STAT_UPDATE");
                stat_scanold = this.GetHashValue("STAT_SCANOLD");
                stat_watch = this.GetHashValue("STAT_WATCH");
                // STAT_SYSSCAN is upper-cased so callers can compare it without caring about case.
                stat_sysscan = this.GetHashValue("STAT_SYSSCAN").ToUpper();
                stat_infected = this.GetHashValueBool("STAT_INFECTED");

                // ISMX_HOST may carry a suffix after a colon; only the part before the first colon
                // is kept, so "host:25" becomes "host". An empty value gives an empty string,
                // because Split always returns at least one element.
                hostParts = this.GetHashValue("ISMX_HOST").Split(separators);
                ismx_host = hostParts[0];

                last_update = CStaticFunctions.convertFiletimeToString(this.GetHashValue("UPDATE_LAST"), true);
                next_update = CStaticFunctions.convertFiletimeToString(this.GetHashValue("UPDATE_NEXT"), true);
                last_sysscan = CStaticFunctions.convertFiletimeToString(this.GetHashValue("SYSSCAN_LAST"), true);
                next_sysscan = CStaticFunctions.convertFiletimeToString(this.GetHashValue("SYSSCAN_NEXT"), true);

                ver_service = this.GetHashValue("VER_SERVICE");
                ver_update = this.GetHashValue("VER_UPDATE");
                ver_t3 = this.GetHashValue("VER_T3");
                ver_vdb = this.GetHashValue("VER_VDB");
                ver_vdb_date = this.GetHashValue("VER_VDB_DATE");
                main_path = this.GetHashValue("MAIN_PATH");
                license_serialnumber = this.GetHashValue("SERIAL");
                license_owner = this.GetHashValue("LICENSE_OWNER");
                // A value that does not parse stops the remaining conversions, so later counters
                // keep their previous values. For example, a bad BADLIST_EXIST leaves virus_exist,
                // virus_all and crccsid unchanged.
                try
                {
                    max_badid = Convert.ToInt32(this.GetHashValue("MAXBADID").ToUpper());
                    virus_exist = Convert.ToInt32(this.GetHashValue("BADLIST_EXIST").ToUpper());
                    virus_all = Convert.ToInt32(this.GetHashValue("BADLIST_ALL").ToUpper());
                    // CRCCSID is read as unsigned, so a value above int.MaxValue still fits.
                    crccsid = Convert.ToUInt32(this.GetHashValue("CRCCSID"));
                }
                catch
                { }
            }
            else
            {
                // On failure only the feature flags are reset; versions, paths, dates and counters
                // keep whatever the last successful call set.
                status_email = false;
                status_livescan = false;
                status_internetdownloads = false;
                status_spyware = false;
                status_dialer = false;
                status_autoup = false;
                return;
            }

        }

        /// <summary>
        /// Dieser Befehl schreibt in das Logfile der GuardX Service
        /// </summary>
        /// <para>logLine: Die Nachricht</para>
        /// <para>logType: Die Logstufe</para>
        /// <para>Man kann hier verschiedene Logstufen verwenden. Hier die gelisteten:</para>
        /// <para>0: INFORMATION</para>
        /// <para>1: FEHLER</para>
        /// <para>2: WARNUNG</para>

        public void writeToServiceLog(string logLine, int logType)
        {
            // The log level travels as an argument on the command line itself, and the message
            // follows as a single body line.
            WriteCommand("WRITETOLOGFILE " + logType);
            WriteLine(logLine);
            // No return value is read here, so this call never reports whether the service
            // accepted the log line.
            WriteEndStream();
            return;
        }

        /// <summary>
        /// intern Client/Servicekommunikation
        /// </summary>
        /// <returns>0; guardxclient 1: GuardXInstaller</returns>

        public int getAppType()
        {
            int value;
            // A failed command and an unparsable APPTYPE both give 0, so 0 cannot tell a client
            // apart from an error.
            if (!WriteSimpleCommand("GET_APPTYPE")) return 0;
            try
            {
                value = Convert.ToInt32(this.GetHashValue("APPTYPE"));
            }
            catch
            {
                value = 0;
            }

            return value;
        }

        /// <summary>
        /// Diese Diagnosedatei ist für die KDV gedacht
        /// </summary>
        /// <para>Dieses Kommando lädt die Diagnosedatei herunter, die für die KDV gedacht ist.</para>
        /// <para>Auf der KDV kann man dann die erstellte Datei im IN-Ordner von der GuardX in eine Datei</para>
        /// <para>mit der Endung *.DAT ändern</para>

        public bool getSupportFile(string path)
        {
            if (WriteSimpleCommand("GET_SUPPORTFILE") == true)
            {
                // The binary body is read only after a status of 100; on any other status nothing
                // is written to path.
                if (WriteBinaryToFile(path) != true)
                    return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Diese Diagnosedatei enthält verschiedene Settings
        /// </summary>
        /// <para>Mit diesem Kommando zieht man sich die Diagnosedatei, die verschiedene Settings</para>
        /// <para>enthält und für ausgewählte Support-Mitarbeiter als sehr interessant</para>
        /// <para>angesehen wird</para>

        public bool getSupportInfo(string path)
        {
            if (WriteSimpleCommand("GET_DATACONFFILE") == true)
            {
                if (WriteBinaryToFile(path) != true)
                    return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dieses Kommando gibt dir die RAS-Verbindungen vom Windows
        /// </summary>

        public string[] getRas()
        {
            List<string> retval = new List<string>();
            string tmpStr;
            int intReturn;
            String retvalue = "";

            tmpStr = "";
            intReturn = 0;

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("GET_RASNAMES");
            WriteEndStream();
            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref intReturn, ref tmpStr);
            // The first body line is read before the status is checked, so the reply is consumed
            // the same way whether the call succeeded or not.
            ReadLine(ref retvalue);
            if (intReturn == 100)
            {
                // The body ends with a line holding a single "."; every line before it is one RAS
                // connection name.
                while (retvalue != ".")
                {
                    retval.Add(retvalue);
                    ReadLine(ref retvalue);
                }
            }
            return retval.ToArray();
        }

        /// <summary>
        /// Startet einen Scan von GuardX (Fn1)
        /// </summary>
        /// <para>profil: Hier wird der Profilname angegeben (Z.B. USER)</para>
        /// <para>paths[]: Hier könnte man Pfade angeben, welche auch mit wenden gescannt weden könnten</para>

        public bool startScan(string profil, string[] paths)
        {
            int intReturn;
            string strReturn;

            intReturn = 0;
            strReturn = "";

            // A new scan is refused while this instance already tracks one. scanstatus must be
            // empty, which holds only before getScanInfo has stored a status.
            if ((scanning == false) && (scanstatus == ""))
            {
                WriteCommand("START_SCAN " + profil);
                if (paths != null)
                {
                    for (int i = 0; i < paths.Length; i++)
                    {
                        // Null entries are skipped so that one missing path does not end the list
                        // early.
                        if (paths[i] != null)
                        {
                            WriteLineUC(paths[i]);
                        }
                    }
                }
                WriteEndStream();
                ReadReturnValue(ref intReturn, ref strReturn);
                ReadTextData();
                if (intReturn != 100)
                {
                    return false;
                }
                // scanning is set only on status 100, so a failed start does not block later
                // attempts.
                scanning = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Startet einen Scan von GuardX 
        /// </summary>
        /// <para>profil: Hier wird der Profilname angegeben (Z.B. USER)</para>
        /// <para>paths[]: Hier könnte man Pfade angeben, welche auch mit wenden gescannt weden könnten</para>
        /// <para>Man kann diese Funktion bis zu 25 Mal aufrufen.</para>

        public bool startMultiScan(string profil, string[] paths)
        {
            int intReturn;
            string strReturn;

            intReturn = 0;
            strReturn = "";

            // Unlike startScan, this ignores the scanning and scanstatus fields, so several
            // profiles can run side by side.
            WriteCommand("START_SCAN " + profil);
            if (paths != null)
            {
                for (int i = 0; i < paths.Length; i++)
                {
                    if (paths[i] != null)
                    {
                        WriteLineUC(paths[i]);
                    }
                }
            }
            WriteEndStream();
            ReadReturnValue(ref intReturn, ref strReturn);
            ReadTextData();
            if (intReturn != 100)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stoppt einen Scan von GuardX (Fn2)
        /// </summary>
        /// <para>profil: Hier wird der Profilname angegeben (Z.B. USER)</para>

        public bool stopScan(string profil)
        {
            int intReturn;
            string strReturn;

            intReturn = 0;
            strReturn = "";

            // Stopping needs both the local scanning flag and a status of "1" taken from an
            // earlier getScanInfo call.
            if ((scanning == true) && (scanstatus == "1"))
            {
                WriteCommand("STOP_SCAN");
                WriteSetting("NAME", profil);
                WriteEndStream();
                ReadReturnValue(ref intReturn, ref strReturn);
                ReadTextData();
                if (intReturn != 100)
                {
                    return false;
                }
                scanning = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stoppt einen Scan von GuardX
        /// </summary>
        /// <para>profil: Hier wird der Profilname angegeben (Z.B. USER)</para>
        /// <para>Man kann diese Funktion bis zu 25 Mal aufrufen.</para>

        public bool stopMultiScan(string profil)
        {
            int intReturn;
            string strReturn;

            intReturn = 0;
            strReturn = "";

            // This sends STOP_SCAN without checking the local scan state and leaves the scanning
            // flag untouched.
            WriteCommand("STOP_SCAN");
            WriteSetting("NAME", profil);
            WriteEndStream();
            ReadReturnValue(ref intReturn, ref strReturn);
            ReadTextData();
            if (intReturn != 100)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gibt alle Informationen zu einem Secan zurück (Fn3)
        /// </summary>
        /// <para>scanprofil: Hier wird der Profilname angegeben (Z.B. USER)</para>

        public bool getScanInfo(string scanprofil)
        {
            string tempstring;
            int tempint;

            tempstring = "";
            tempint = 0;

            WriteCommand("GET_SCANINFO");
            WriteSetting("NAME", scanprofil);
            WriteEndStream();
            ReadReturnValue(ref tempint, ref tempstring);
            ReadTextData();
            // Once a status of "0" has been stored, every later call returns false without
            // refreshing the fields, even though the reply has already been read.
            if ((tempint != 100) || (scanstatus == "0"))
            {
                return false;
            }
            scanstarted = this.GetHashValue("SCAN_STARTED");
            // STATUS is upper-cased and stored; startScan and stopScan compare against this value.
            scanstatus = this.GetHashValue("STATUS").ToUpper();
            currentscanpath = this.GetHashValue("CURRENT_PATH");
            filesscanned = this.GetHashValue("FILES_SCANNED").ToUpper();
            directoriesscanned = this.GetHashValue("DIRECTORIES_SCANNED").ToUpper();
            virusfound = this.GetHashValue("VIRUS_FOUND").ToUpper();
            filescounted = this.GetHashValue("FILES_COUNTED").ToUpper();
            scanfinished = this.GetHashValue("SCAN_FINISHED");
            return true;
        }

        /// <summary>
        /// Returns the same eight values as getScanInfo, in its field order, without touching
        /// instance state. On failure all eight slots stay null.
        /// </summary>
        public string[] getMultiScanInfo(string scanprofil)
        {
            string tempstring;
            int tempint;
            string[] result;

            tempstring = "";
            tempint = 0;
            result = new string[8];

            WriteCommand("GET_SCANINFO");
            WriteSetting("NAME", scanprofil);
            WriteEndStream();
            ReadReturnValue(ref tempint, ref tempstring);
            ReadTextData();
            if (tempint == 100)
            {
                result[0] = this.GetHashValue("SCAN_STARTED");
                result[1] = this.GetHashValue("STATUS").ToUpper();
                result[2] = this.GetHashValue("CURRENT_PATH");
                result[3] = this.GetHashValue("FILES_SCANNED").ToUpper();
                result[4] = this.GetHashValue("DIRECTORIES_SCANNED").ToUpper();
                result[5] = this.GetHashValue("VIRUS_FOUND").ToUpper();
                result[6] = this.GetHashValue("FILES_COUNTED").ToUpper();
                result[7] = this.GetHashValue("SCAN_FINISHED");
            }

            return result;
        }

        /// <summary>
        /// Dieses Kommando startet der zählt die Dateien im ausgewählten Profil
        /// <para>Zum zählen (Fn7)</para>
        /// </summary>
        /// <para>profil: Hier wird der Profilname angegeben (Z.B. USER)</para>

        public bool startCountFiles(string profil)
        {
            int intReturn;
            string strReturn;

            intReturn = 0;
            strReturn = "";

            WriteCommand("START_COUNTFILES");
            WriteSetting("PROFILE", profil);
            WriteEndStream();
            ReadReturnValue(ref intReturn, ref strReturn);
            ReadTextData();
            if (intReturn != 100)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gibt die aktuelle und nächste bzw. letzte aus
        /// </summary>

        public string[] getScanData(string profil, string schedule)
        {
            string[] result;
            int intReturn;
            string strReturn;

            result = new string[2];
            intReturn = 0;
            strReturn = "";
            WriteCommand("GET_SCANDATA");
            WriteSetting("PROFILE", profil);
            WriteSetting("SCHEDULE", schedule);
            WriteEndStream();
            ReadReturnValue(ref intReturn, ref strReturn);
            ReadTextData();
            if (intReturn != 100)
            {
                // On failure both slots are null; result[0] is the last run and result[1] the next
                // one.
                return result;
            }
            result[0] = this.GetHashValue("PROFILE_LAST");
            result[1] = this.GetHashValue("PROFILE_NEXT");
            return result;
        }

        /// <summary>
        /// Dieses Kommando gibt die Durchlaufszeit bei Scanprofilen aus
        /// <para>(Fn4)</para>
        /// </summary>
        /// <para>profil: Das Scanprofil (Z.B. USER, ARCHIVE, ...)</para>

        public string getScanDuration(string profil)
        {
            int intReturn;
            string strReturn;

            intReturn = 0;
            strReturn = "";

            WriteCommand("GET_SCANDURATION");
            // The profile name is sent as a key with an empty value, and the duration comes back
            // under that same key.
            WriteSetting(profil, "");
            WriteEndStream();
            ReadReturnValue(ref intReturn, ref strReturn);
            ReadTextData();
            if (intReturn != 100)
            {
                return "";
            }
            return this.GetHashValue(profil);
        }


        /// <summary>
        /// Durations are returned in the same order as profiles. On failure every slot is null; a
        /// null profiles argument throws before anything is sent.
        /// </summary>
        public string[] getScanDuration(string[] profiles)
        {
            int intReturn;
            string strReturn;

            intReturn = 0;
            strReturn = "";

            WriteCommand("GET_SCANDURATION");
            foreach (string p in profiles)
            {
                WriteSetting(p, "");
            }
            WriteEndStream();
            ReadReturnValue(ref intReturn, ref strReturn);
            ReadTextData();
            string[] values = new string[profiles.Length];
            if (intReturn == 100)
            {
                for (int i = 0; i < profiles.Length; i++)
                {
                    values[i] = this.GetHashValue(profiles[i]);
                }
            }
            return values;
        }

        /// <summary>
        /// Löscht einenScanprofil an der GuardX
        /// </summary>
        /// <para>profil: Das Scanprofil (Z.B. USER, ARCHIVE, ...)</para>
        
        public bool deleteScan(string profile)
        {
            int intReturn;
            string strReturn;

            intReturn = 0;
            strReturn = "";

            WriteCommand("DELETE_SCAN");
            WriteSetting("PROFILE", profile);
            WriteEndStream();
            ReadReturnValue(ref intReturn, ref strReturn);
            ReadTextData();
            if (intReturn != 100)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scant das gesamte Dateisystem
        /// </summary>
        /// <para>path: Zu scannender Pfad</para>

        public string[,] getTreePaths(string path)
        {
            int count = 0;
            string tmpStr = "";

            int retVal = 0;
            string szResult = "";
            int listCount = 0;

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("GET_FILESYSTEM");
            WriteSetting("QUERY", path);
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();

            // LISTCOUNT is read before the status check, so a missing or non-numeric value throws
            // even when the call failed.
            listCount = Convert.ToInt32(this.GetHashValue("LISTCOUNT"));
            string[,] retvalue = new string[listCount, 2];

            if (retVal == 100)
            {
                // Entries are numbered PATH0, PATH1 and so on, and the first empty PATH ends the
                // list. More entries than LISTCOUNT would overrun the array.
                while (true)
                {
                    tmpStr = this.GetHashValue("PATH" + count);
                    if (tmpStr == "")
                        break;

                    retvalue.SetValue(tmpStr, count, 0);
                    retvalue.SetValue(this.GetHashValue("ATTRIBUTE" + count), count, 1);
                    count++;
                }
            }

            return retvalue;
        }

        /// <summary>
        /// Gibt die Datei des Virus aus
        /// </summary>
        /// <para>path: Zu scannender Pfad</para>
        /// <para>BadId: BadId auf GuardX-Seite</para>
        
        public bool getBadMailFile(string path, string BadId)
        {
            int retVal = 0;
            string szResult = "";

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("GET_BADMAILFILE");
            WriteSetting("ID", BadId);
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            if (retVal == 100)
            {
                if (WriteBinaryToFile(path) != true)
                    return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gibt die Datei des Virus aus
        /// </summary>
        /// <para>path: Zu scannender Pfad</para>
        /// <para>BadId: BadId auf GuardX-Seite</para>

        public bool getBadFile(string path, string[] BadIds)
        {
            int retVal = 0;
            string szResult = "";

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("GET_BADFILE");
            // Each bad ID goes on its own body line, and all of them are packed into the single
            // file written to path.
            foreach (string t in BadIds)
            {
                WriteLine(t);
            }
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            if (retVal == 100)
            {
                if (WriteBinaryToFile(path) != true)
                    return false;
                return true;
            }
            return false;
        }



        /// <summary>
        /// Gibt alle Dateien des Virus aus und übergibt alle MD5Summen
        /// </summary>
        /// <para>path: Zu scannender Pfad</para>
        /// <para>BadIds: BadId auf GuardX-Seite</para>
        /// <para>Md5Sum: Rückgabe der Md5Summen</para>

        public bool getBadFileAndMD5(string path, string[] BadIds, ref string[] Md5Sum)
        {
            int retVal = 0;
            string szResult = "";

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("GET_BADFILE");
            foreach (string t in BadIds)
            {
                WriteLine(t);
            }
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            if (retVal == 100)
            {
                List<string> tmpList = new List<string>();

                String tmp = "";
                int countMd5 = 0;
                // MD5 sums are numbered from MD5SUM0, and the first empty one ends the list. They
                // are collected before the binary body is read.
                while (true)
                {
                    tmp = this.GetHashValue("MD5SUM" + countMd5);
                    countMd5++;
                    if (tmp == "")
                    {
                        break;
                    }
                    tmpList.Add(tmp);
                }
                // Md5Sum is replaced only on success; on failure the caller's array is left as it
                // was.
                Md5Sum = tmpList.ToArray();

                if (WriteBinaryToFile(path) != true)
                    return false;
                return true;
            }
            return false;
        }


        /// <summary>
        /// The service's infection list (GET_VIRUSLIST): per entry ID, PATH, VIRUS, TIME (file
        /// time), STATE (CMEntryStatus), HINT (CMRemoverHint), QUARANTINE and SENT; null on error.
        /// </summary>

        public string[][] getViruslist()
        {
            int retVal = 0;
            string szResult = "";

            WriteCommand("GET_VIRUSLIST");
            WriteEndStream();
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            if (retVal != 100)
            {
                return null;
            }
            string[] keys = { "ID", "PATH", "VIRUS", "TIME", "STATE", "HINT", "QUARANTINE", "SENT" };
            string[][] entries = new string[Convert.ToInt32(this.GetHashValue("COUNT"))][];
            for (int i = 0; i < entries.Length; i++)
            {
                entries[i] = Array.ConvertAll(keys, key => this.GetHashValue(key + i));
            }
            return entries;
        }

        /// <summary>
        /// Does an action (a CMVirusListAction number) on the given entries (VIRUSLIST_ACTION).
        /// </summary>

        public bool viruslistAction(string[] BadIds, int action)
        {
            int retVal = 0;
            string szResult = "";

            WriteCommand("VIRUSLIST_ACTION");
            foreach (string t in BadIds)
            {
                WriteSetting("ID", t);
            }
            WriteSetting("ACTION", action.ToString());
            WriteEndStream();
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            return retVal == 100;
        }

        /// <summary>
        /// Drops the entries whose file is gone from the infection list (CLEAN_VIRUSLIST).
        /// </summary>

        public bool cleanViruslist()
        {
            return WriteSimpleCommand("CLEAN_VIRUSLIST");
        }

        /// <summary>
        /// Lizenzen setzen
        /// </summary>
        /// <para>lines: Alle Lizenzzeilen die in einem Array übergeben werden</para>
        
        public int setLicense(string[] lines)
        {
            int retVal = 0;
            string szResult = "";

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("LICENSE_SET");
            foreach (string p in lines)
            {
                WriteLine(p);
            }
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            // The raw service status is returned without being mapped, so 100 means success and
            // callers must interpret any other code.
            return retVal;
        }

        /// <summary>
        /// Lizenzen hinzufügen
        /// </summary>
        /// <para>lines: Alle Lizenzzeilen die in einem Array übergeben werden</para>

        public int addLicense(string[] lines)
        {
            int retVal = 0;
            string szResult = "";

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("LICENSE_ADD");
            foreach (string p in lines)
            {
                WriteLine(p);
            }
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            return retVal;
        }

        /// <summary>
        /// Lizenzen löschen
        /// </summary>
        /// <para>serial: Die Seriennummer der zu löschenden Lizenz</para>
        /// <para>deleteall: Hier gibt es 2 Möglichkeiten</para>
        /// <para>           - bei true: alle Lizenzen bis zu den einzelnen Artikeln werden gelöscht</para>
        /// <para>           - bei false: die angegebene Lizenz, die übergeben wird, wird gelöscht</para>

        public bool deleteLicense(string serial, bool deleteall)
        {
            int retVal = 0;
            string szResult = "";

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("LICENSE_DELETE");
            WriteSetting("SERIAL", serial);
            WriteSettingBool("DELETEALL", deleteall);
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            if (retVal != 100)
            {
                return false;
            }
            return true;
        }

        public int cleanLicenses()
        {
            int retVal = 0;
            string szResult = "";

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("LICENSE_CLEAN");
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            return retVal;
        }

        /// <summary>
        /// Prüft auf verschiedene Lizenzen
        /// </summary>

        public string getLicenseInfo()
        {
            int retVal = 0;
            string szResult = "";

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("GET_LIC_INFO");
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            if (retVal == 100)
            {
                return this.GetHashValue("LIC_TYPE");
            }
            return "";
        }

        /// <summary>
        /// Prüft auf die verbleibenden Tage und der Lizenzart
        /// </summary>
        /// <para>daysleft: Gibt die verbleibenden Tage aus</para>

        public string getLicenseInfo(ref int daysleft)
        {
            int retVal = 0;
            string szResult = "";

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("GET_LIC_INFO");
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            if (retVal == 100)
            {
                string daysleftstr = this.GetHashValue("DAYS_LEFT");
                // DAYS_LEFT is converted without a try block, so a missing or non-numeric value
                // throws, unlike getGuardXStatus.
                daysleft = Convert.ToInt32(daysleftstr);
                return this.GetHashValue("LIC_TYPE");
            }
            return "";
        }

        /// <summary>
        /// Prüft ob die Vollversion vorhanden ist
        /// </summary>

        public bool isFulllicense()
        {
            int retVal = 0;
            string szResult = "";

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("GET_SERIAL");
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            // IS_FULL is read only after status 100, so a failed call always reports that there is
            // no full licence.
            if ((retVal == 100) && (this.GetHashValueBool("IS_FULL")))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prüft die erste temporäre Lizenz (= Erstlizenz)
        /// </summary>

        public bool isFirstLicense()
        {
            int retVal = 0;
            string szResult = "";

            // FUNKTION CLIENT AUSFÜHREN LASSEN
            WriteCommand("GET_SERIAL");
            WriteEndStream();

            // GIBT RÜCKGABEWERT EINLESEN
            ReadReturnValue(ref retVal, ref szResult);
            ReadTextData();
            if ((retVal == 100) && (this.GetHashValueBool("IS_FIRST")))
            {
                return true;
            }
            return false;
        }
    }
}
