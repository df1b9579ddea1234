using System.Linq;
using System.Runtime.InteropServices;

namespace prineren
{
  /// <summary>
  /// Settings applied to a host or used as defaults for new clients.
  /// </summary>
  public class CMHostSettings
  {
    /** < authorize clients which are not in our client list for automatic mangagement */
    private bool manageNewClients;
    private bool inheritSettings;
    /** < is it allowed to download an MGuard version? */
    private bool allowBinaryUpdate;
    /** < may clients download any update files */
    private bool allowInternetDownload;
    /** < used for not allowing the client to kick off the VSC process. */
    private bool disableKickOff;
    /** < the time from which on the BinaryUpdate is allowed */
    private uint binaryUpdateFrom;
    /** < the time to which the BinaryUpdate is allowed */
    private uint binaryUpdateTo;
    /** < the name of the scan-jobs configuration */
    private string configName;
    /** < -->Username: Protection on client side, if BuildUp request contains username/passwd, password+username must match this value */
    private string username;
    /** < -->Password: Protection on client side, if BuildUp request contains username/passwd, password+username must match this value */
    private string password;
    /** < -->SecId:  Protection on client side, client request must contain this value as secId */
    private string secId;
    /** < -->FileshareID!!!!WARNING!!!!, ONLY IF THIS VALUE IS 0, you are allowed to use the Fileshare and write the repac to the Fileshare */
    private int fileshareID;

    /// <summary>
    /// Copies every field; strings are shared references.
    /// </summary>
    public CMHostSettings(CMHostSettings hostSettings)
    {
      manageNewClients = hostSettings.manageNewClients;
      inheritSettings = hostSettings.inheritSettings;
      allowBinaryUpdate = hostSettings.allowBinaryUpdate;
      allowInternetDownload = hostSettings.allowInternetDownload;
      disableKickOff = hostSettings.disableKickOff;
      binaryUpdateFrom = hostSettings.binaryUpdateFrom;
      binaryUpdateTo = hostSettings.binaryUpdateTo;
      configName = hostSettings.configName;
      username = hostSettings.username;
      password = hostSettings.password;
      secId = hostSettings.secId;
      fileshareID = hostSettings.fileshareID;
    }

    /// <summary>
    /// New settings inherit by default; all other flags start false.
    /// </summary>
    public CMHostSettings()
    {
      inheritSettings = true;
    }
    public bool ManageNewClients
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return manageNewClients; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { manageNewClients = value; }
    }
    public bool InheritSettings
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return inheritSettings; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { inheritSettings = value; }
    }
    public bool AllowBinaryUpdate
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return allowBinaryUpdate; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { allowBinaryUpdate = value; }
    }
    public bool AllowInternetDownload
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return allowInternetDownload; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { allowInternetDownload = value; }
    }
    public bool DisableKickOff
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return disableKickOff; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { disableKickOff = value; }
    }
    public uint BinaryUpdateFrom
    {
      get { return binaryUpdateFrom; }
      set { binaryUpdateFrom = value; }
    }
    public uint BinaryUpdateTo
    {
      get { return binaryUpdateTo; }
      set { binaryUpdateTo = value; }
    }
    public string ConfigName
    {
      get { return configName; }
      set { configName = value; }
    }
    public string Username
    {
      get { return username; }
      set { username = value; }
    }
    public string Password
    {
      get { return password; }
      set { password = value; }
    }
    public string SecId
    {
      get { return secId; }
      set { secId = value; }
    }
    /// <summary>
    /// Per the field note, only 0 permits writing to the file share.
    /// </summary>
    public int FileshareID
    {
      get { return fileshareID; }
      set { fileshareID = value; }
    }
  }
}
