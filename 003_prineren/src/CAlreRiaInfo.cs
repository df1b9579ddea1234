/*
 * Holds one mutable snapshot of a guarded machine's status: component version numbers, several
 * ulong time or date values, scan state, a found count, six protection on/off flags, a serial
 * string, a maximum list id and a host string. Nothing here checks or converts the values, and the
 * ulong values carry no unit in this code. The copy constructor duplicates every one of the
 * twenty-four values from another instance. The parameterless constructor leaves every number at
 * 0, every flag false and both strings null until a caller fills them in.
 */
namespace prineren
{
    public class CAlreRiaInfo
    {
        /// <summary>
        /// Every property is a plain pass-through to its m_ field, so reading and writing either
        /// way gives the same result.
        /// </summary>
        public ulong LastTouch
        {
            get { return m_LastTouch; }
            set { m_LastTouch = value; }
        }
        public uint GuardXVersion
        {
            get { return m_GuardXVersion; }
            set { m_GuardXVersion = value; }
        }
        public uint UpdateVersion
        {
            get { return m_UpdateVersion; }
            set { m_UpdateVersion = value; }
        }
        public uint T3Version
        {
            get { return m_T3Version; }
            set { m_T3Version = value; }
        }
        public uint VDBVersion
        {
            get { return m_VDBVersion; }
            set { m_VDBVersion = value; }
        }
        /// <summary>
        /// The date values are stored as ulong alongside their uint version numbers, in the pairs
        /// VDBVersion/VDBDate and SDBVersion/SDBDate.
        /// </summary>
        public ulong VDBDate
        {
            get { return m_VDBDate; }
            set { m_VDBDate = value; }
        }
        public uint AntispamVersion
        {
            get { return m_AntispamVersion; }
            set { m_AntispamVersion = value; }
        }
        public uint SDBVersion
        {
            get { return m_SDBVersion; }
            set { m_SDBVersion = value; }
        }
        public ulong SDBDate
        {
            get { return m_SDBDate; }
            set { m_SDBDate = value; }
        }
        public ulong LastSystemScan
        {
            get { return m_LastSystemScan; }
            set { m_LastSystemScan = value; }
        }
        public ulong NextSystemScan
        {
            get { return m_NextSystemScan; }
            set { m_NextSystemScan = value; }
        }
        public ulong LastUpdate
        {
            get { return m_LastUpdate; }
            set { m_LastUpdate = value; }
        }
        public ulong NextUpdate
        {
            get { return m_NextUpdate; }
            set { m_NextUpdate = value; }
        }
        /// <summary>
        /// FoundViruses is a uint, so it cannot hold a negative count.
        /// </summary>
        public uint FoundViruses
        {
            get { return m_FoundViruses; }
            set { m_FoundViruses = value; }
        }
        public bool ScanIsRunning
        {
            get { return m_ScanIsRunning; }
            set { m_ScanIsRunning = value; }
        }
        /// <summary>
        /// The six protection and check flags are independent booleans; no rule here ties one to
        /// another or to ScanIsRunning.
        /// </summary>
        public bool SystemProt
        {
            get { return m_SystemProt; }
            set { m_SystemProt = value; }
        }
        public bool MailProt
        {
            get { return m_MailProt; }
            set { m_MailProt = value; }
        }
        public bool InternetProt
        {
            get { return m_InternetProt; }
            set { m_InternetProt = value; }
        }
        public bool SpywareProt
        {
            get { return m_SpywareProt; }
            set { m_SpywareProt = value; }
        }
        public bool DialerProt
        {
            get { return m_DialerProt; }
            set { m_DialerProt = value; }
        }
        public bool SpamCheck
        {
            get { return m_SpamCheck; }
            set { m_SpamCheck = value; }
        }
        /// <summary>
        /// Serial and ISMHost are the only reference-typed members and stay null until a caller
        /// sets them.
        /// </summary>
        public string Serial
        {
            get { return m_Serial; }
            set { m_Serial = value; }
        }
        public uint MaxBadlistID
        {
            get { return m_MaxBadlistID; }
            set { m_MaxBadlistID = value; }
        }
        public string ISMHost
        {
            get { return m_ISMHost; }
            set { m_ISMHost = value; }
        }
        
        /// <summary>
        /// Passing null throws a NullReferenceException on the first field read, before any value
        /// is copied.
        /// </summary>
        public CAlreRiaInfo(CAlreRiaInfo guardxinfo)
        {
        // The first fifteen values are read from the source's backing fields. Because the
        // properties are trivial, this gives the same values as the property reads used further
        // down.
        this.LastTouch = guardxinfo.m_LastTouch;
        this.GuardXVersion = guardxinfo.m_GuardXVersion;
        this.UpdateVersion = guardxinfo.m_UpdateVersion;
        this.T3Version = guardxinfo.m_T3Version;
        this.VDBVersion = guardxinfo.m_VDBVersion;
        this.VDBDate = guardxinfo.m_VDBDate;
        this.AntispamVersion = guardxinfo.m_AntispamVersion;
        this.SDBVersion = guardxinfo.m_SDBVersion;
        this.SDBDate = guardxinfo.m_SDBDate;
        this.LastSystemScan = guardxinfo.m_LastSystemScan;
        this.NextSystemScan = guardxinfo.m_NextSystemScan;
        this.LastUpdate = guardxinfo.m_LastUpdate;
        this.NextUpdate = guardxinfo.m_NextUpdate;
        this.FoundViruses = guardxinfo.m_FoundViruses;
        this.ScanIsRunning = guardxinfo.m_ScanIsRunning;
        this.SystemProt = guardxinfo.SystemProt;
        this.MailProt = guardxinfo.MailProt;
        this.InternetProt = guardxinfo.InternetProt;
        this.SpywareProt = guardxinfo.SpywareProt;
        this.DialerProt = guardxinfo.DialerProt;
        this.SpamCheck = guardxinfo.SpamCheck;
        // Strings are copied by reference. .NET strings are immutable, so a later change to one
        // instance cannot alter the other.
        this.Serial = guardxinfo.Serial;
        this.MaxBadlistID = guardxinfo.MaxBadlistID;
        this.ISMHost = guardxinfo.ISMHost;
    }


        /// <summary>
        /// Leaves all values at their type defaults, so a caller that reads before writing sees 0,
        /// false or null.
        /// </summary>
        public CAlreRiaInfo()
        {
        }

        // Fields
        private ulong m_LastTouch;
        /// <summary>
        /// The field order matches the order in which the copy constructor copies them.
        /// </summary>
        private uint m_GuardXVersion;
        private uint m_UpdateVersion;
        private uint m_T3Version;
        private uint m_VDBVersion;
        private ulong m_VDBDate;
        private uint m_AntispamVersion;
        private uint m_SDBVersion;
        private ulong m_SDBDate;
        private ulong m_LastSystemScan;
        private ulong m_NextSystemScan;
        private ulong m_LastUpdate;
        private ulong m_NextUpdate;
        private uint m_FoundViruses;
        private bool m_ScanIsRunning;
        private bool m_SystemProt;
        private bool m_MailProt;
        private bool m_InternetProt;
        private bool m_SpywareProt;
        private bool m_DialerProt;
        private bool m_SpamCheck;
        private string m_Serial;
        private uint m_MaxBadlistID;
        private string m_ISMHost;
    

    }
}
