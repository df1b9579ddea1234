/*
 * Holds server-wide settings as private fields behind plain get/set properties: a share path, two
 * ports, update and ITIL flags, mail-notification settings, proxy settings and config-file
 * options. No property validates or transforms its value, so any consistency between settings has
 * to be kept by the code that fills and reads the object. The copy constructor produces an
 * independent object whose strings point at the same immutable instances.
 */
using System.Runtime.InteropServices;

namespace prineren
{
	public class CMISMXSettings
	{
		private string sharePath;

		public string SharePath
		{
			get { return sharePath; }
			set { sharePath = value; }
		}
		private ushort serverPort;

		/// <summary>
		/// Stored as ushort, so only 0 to 65535 fit; a wider int needs an explicit cast, and an
		/// unchecked cast wraps silently (70000 becomes 4464), so range-check before assigning.
		/// </summary>
		public ushort ServerPort
		{
			get { return serverPort; }
			set { serverPort = value; }
		}
		private ushort clientUpdatePort;

		public ushort ClientUpdatePort
		{
			get { return clientUpdatePort; }
			set { clientUpdatePort = value; }
		}
		private bool ismxForceUpdate;

		public bool IsmxForceUpdate
		{
			// U1 marshals this bool as a single byte when the accessor is used across an interop
			// boundary, instead of the four-byte default for bool; the other bool properties here
			// repeat the same pairing on getter return and setter parameter.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return ismxForceUpdate; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { ismxForceUpdate = value; }
		}
		private bool forceTcpClientUpdate;

		public bool ForceTcpClientUpdate
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return forceTcpClientUpdate; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { forceTcpClientUpdate = value; }
		}
		private bool requestITILComment;

		public bool RequestITILComment
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return requestITILComment; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { requestITILComment = value; }
		}
		private bool mail_notify;

		public bool Mail_Notify
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return mail_notify; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { mail_notify = value; }
		}
		/// <summary>
		/// Mail_Auth only records whether authentication is wanted; Mail_User and Mail_Password are
		/// stored whether or not it is set.
		/// </summary>
		private bool mail_auth;

		public bool Mail_Auth
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return mail_auth; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { mail_auth = value; }
		}
		private string mail_server;

		public string Mail_Server
		{
			get { return mail_server; }
			set { mail_server = value; }
		}
		private string mail_user;

		public string Mail_User
		{
			get { return mail_user; }
			set { mail_user = value; }
		}
		/// <summary>
		/// Kept as an ordinary managed string, readable through the getter and carried over by the
		/// copy constructor.
		/// </summary>
		private string mail_password;

		public string Mail_Password
		{
			get { return mail_password; }
			set { mail_password = value; }
		}
		private string mail_recipient;

		public string Mail_Recipient
		{
			get { return mail_recipient; }
			set { mail_recipient = value; }
		}
		private string mail_sender;

		public string Mail_Sender
		{
			get { return mail_sender; }
			set { mail_sender = value; }
		}

		/// <summary>
		/// Each Mail_Type_* flag is an independent boolean; nothing in this class ties them to
		/// Mail_Notify, so a reader must check both.
		/// </summary>
		private bool mail_type_Virus;

		public bool Mail_Type_Virus
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return mail_type_Virus; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { mail_type_Virus = value; }
		}
		private bool mail_type_OldVdb;

		public bool Mail_Type_OldVdb
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return mail_type_OldVdb; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { mail_type_OldVdb = value; }
		}
		private bool mail_type_OldClientVdb;

		public bool Mail_Type_OldClientVdb
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return mail_type_OldClientVdb; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { mail_type_OldClientVdb = value; }
		}
		private bool mail_type_NewClient;

		public bool Mail_Type_NewClient
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return mail_type_NewClient; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { mail_type_NewClient = value; }
		}
		private string proxy_server;

		public string Proxy_Server
		{
			get { return proxy_server; }
			set { proxy_server = value; }
		}
		/// <summary>
		/// Same ushort range as the server ports; zero is the value when nothing is assigned.
		/// </summary>
		private ushort proxy_port;

		public ushort Proxy_Port
		{
			get { return proxy_port; }
			set { proxy_port = value; }
		}
		private string proxy_user;

		public string Proxy_User
		{
			get { return proxy_user; }
			set { proxy_user = value; }
		}
		private string proxy_password;

		public string Proxy_Password
		{
			get { return proxy_password; }
			set { proxy_password = value; }
		}
		private bool autoAdd;

		public bool AutoAdd
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return autoAdd; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { autoAdd = value; }
		}

		private bool enableITILLogChanges;

		public bool EnableITILLogChanges
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return enableITILLogChanges; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { enableITILLogChanges = value; }
		}

		private bool requestITILRfCID;

		public bool RequestITILRfCID
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return requestITILRfCID; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { requestITILRfCID = value; }
		}
		/// <summary>
		/// The two Configfile_* flags are stored separately and can both be true at once.
		/// </summary>
		private bool configfile_InformUser;

		public bool Configfile_InformUser
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return configfile_InformUser; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { configfile_InformUser = value; }
		}
		private bool configfile_UseOwnConfig;

		public bool Configfile_UseOwnConfig
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return configfile_UseOwnConfig; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { configfile_UseOwnConfig = value; }
		}

		/// <summary>
		/// Leaves strings null, ports zero and every flag false.
		/// </summary>
		public CMISMXSettings() {}
		/// <summary>
		/// Copies each setting through its property setter, so a null newData throws
		/// NullReferenceException on the first read. Ports and flags are value copies; strings are
		/// shared references, which is enough because strings are immutable.
		/// </summary>
		public CMISMXSettings(CMISMXSettings newData)
		{
			SharePath = newData.SharePath;
			ServerPort = newData.ServerPort;
			ClientUpdatePort = newData.ClientUpdatePort;
			IsmxForceUpdate = newData.IsmxForceUpdate;
			ForceTcpClientUpdate = newData.ForceTcpClientUpdate;
			RequestITILRfCID = newData.RequestITILRfCID;
			RequestITILComment = newData.RequestITILComment;
			EnableITILLogChanges = newData.EnableITILLogChanges;
			Mail_Notify = newData.Mail_Notify;
			Mail_Auth = newData.Mail_Auth;
			Mail_User = newData.Mail_User;
			Mail_Password = newData.Mail_Password;
			Mail_Recipient = newData.Mail_Recipient;
			Mail_Sender = newData.Mail_Sender;
			Mail_Server = newData.Mail_Server;
			Mail_Type_NewClient = newData.Mail_Type_NewClient;
			Mail_Type_OldClientVdb = newData.Mail_Type_OldClientVdb;

			Mail_Type_OldVdb = newData.Mail_Type_OldVdb;
			Mail_Type_Virus = newData.Mail_Type_Virus;
			Mail_User = newData.Mail_User;
			Proxy_Password = newData.Proxy_Password;
			Proxy_Port = newData.Proxy_Port;
			Proxy_Server = newData.Proxy_Server;
			Proxy_User = newData.Proxy_User;
			AutoAdd = newData.AutoAdd;
			Configfile_UseOwnConfig = newData.Configfile_UseOwnConfig;
			Configfile_InformUser = newData.Configfile_InformUser;

		}

	}
}
