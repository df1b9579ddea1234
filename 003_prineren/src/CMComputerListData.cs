/*
 * Groups the data kept for one computer in a list into five nested parts: snapshot location, host
 * identity and state, status info, settings and component versions. The constructor creates every
 * part, so none of the five properties starts out null. The single path argument is used both as
 * the snapshot path and as the host name. All other members keep their defaults until a caller
 * fills them in. The nested classes are plain property bags with no logic, and nothing here keeps
 * their Id and HostId values consistent with each other.
 */
namespace prineren
{
    public class CMComputerListData
    {
         /// <summary>
         /// Example: new CMComputerListData("PC01") gives Snapshot.Path == "PC01" and Host.Name ==
         /// "PC01", with Host.Id 0 and every Host flag false.
         /// </summary>
         public CMComputerListData(string path)
         {
            Snapshot = new MSnapshot();
            Snapshot.Path = path;

            Host = new MHost();
            Host.Name = path;

            // Info, Settings and Versions are created empty, so their numbers are 0, their flags
            // false and their strings null.
            Info = new MInfo();

            Settings = new MSettings();

            Versions = new MVersions()
            {
            };
        

        }
        /// <summary>
        /// The setters are public, so a caller can replace a part or set it to null after
        /// construction.
        /// </summary>
        public MSnapshot Snapshot { get; set; }
        public MHost Host { get; set; }
        public MInfo Info { get; set; }
        public MSettings Settings { get; set; }
        public MVersions Versions { get; set; }
        // Classes
        public class MSnapshot
        {
            // Fields
            public string Path;
        }
        /// <summary>
        /// The five Is flags are separate booleans; no code here stops combinations such as
        /// IsDeleted and IsOnline from being set together.
        /// </summary>
        public class MHost
        {
            // Properties
            public int Id { get; set; }
            public string Name { get; set; }
            public bool IsManaged { get; set; }
            public bool IsFirstInstall { get; set; }
            public bool IsDeleted { get; set; }
            public bool IsGuarded { get; set; }
            public bool IsOnline { get; set; }
        }
        /// <summary>
        /// FoundViruses is a ulong here, while CAlreRiaInfo stores the same-named count as a uint,
        /// so copying from there widens and loses nothing.
        /// </summary>
        public class MInfo
        {
            // Properties
            public int Id { get; set; }
            public int HostId { get; set; }
            public ulong LastSystemScan { get; set; }
            public ulong NextSystemScan { get; set; }
            public ulong LastUpdate { get; set; }
            public ulong NextUpdate { get; set; }
            public ulong FoundViruses { get; set; }
            public bool ScanIsRunning { get; set; }
            public bool LiveScanIsEnabled { get; set; }
            public bool EmailScanIsEnabled { get; set; }
            public bool DownloadMonitoringIsEnabled { get; set; }
            public bool SpywareDetectionIsEnabled { get; set; }
            public bool DialerProtectionIsEnabled { get; set; }
            public bool SpamDetectionIsEnabled { get; set; }
            public string Serial { get; set; }
            public int LatestVirusId { get; set; }
            public string Ism { get; set; }
            public string OsVersionInfo { get; set; }
            public ulong Timestamp { get; set; }
        }
        /// <summary>
        /// UpdateFrom and UpdateTo are ulong values that nothing here checks against each other.
        /// </summary>
        public class MSettings
        {
            // Properties
            public int Id { get; set; }
            public int HostId { get; set; }
            public int GroupId { get; set; }
            public bool InheritSettings { get; set; }
            public int ConfigId { get; set; }
            public int FileshareId { get; set; }
            public bool AllowBinaryUpdate { get; set; }
            public bool AllowInternetDownload { get; set; }
            public bool DisableKickoff { get; set; }
            public ulong UpdateFrom { get; set; }
            public ulong UpdateTo { get; set; }
            public string Username { get; set; }
            public string Password { get; set; }
            public string SecId { get; set; }
            public bool ManageNewClients { get; set; }
        }
        /// <summary>
        /// Holds one version number per component, plus the date pairs VdbDate and SdbDate.
        /// </summary>
        public class MVersions
        {
            // Properties
            public int Id { get; set; }
            public int HostId { get; set; }
            public uint Updater { get; set; }
            public uint Service { get; set; }
            public uint Scanner { get; set; }
            public uint Vdb { get; set; }
            public ulong VdbDate { get; set; }
            public uint Antispam { get; set; }
            public uint Sdb { get; set; }
            public ulong SdbDate { get; set; }
        };
    }
}
