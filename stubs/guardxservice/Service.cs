using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using prineren;

namespace guardxservice
{
	/// <summary>
	/// Marks a method Reply M(Request) as the handler of a pipe command.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class CommandAttribute : Attribute
	{
		public readonly string Name;

		public CommandAttribute(string name)
		{
			Name = name;
		}
	}

	/// <summary>
	/// The service's state and its command handlers (one file per group of commands).
	/// </summary>
	public partial class Service
	{
		/// <summary>
		/// Event ids written on observer connections: the STATUSCHANGED_* codes of the GUIs' Globals.
		/// </summary>
		public const int EVENT_ALL = 0x0, EVENT_VIRUSLIST = 0x1, EVENT_SCANLIST = 0x2, EVENT_LICENSE = 0x3, EVENT_UPDATE = 0x4, EVENT_SCANITEM = 0x5, EVENT_VDB = 0x6, EVENT_LANGUAGE = 0xA, EVENT_UPDATE_FINISHED = 0xB;

		public readonly string DataFolder;

		public readonly Configuration Config;

		public readonly Configuration State;

		public readonly Configuration Specifications;

		private readonly Dictionary<string, Func<Request, Reply>> _commands = new Dictionary<string, Func<Request, Reply>>(StringComparer.OrdinalIgnoreCase);

		private readonly List<Connection> _observers = new List<Connection>();

		private readonly object _lock = new object();

		public Service(string dataFolder)
		{
			DataFolder = Path.GetFullPath(dataFolder);
			Directory.CreateDirectory(LogFolder);
			Config = new Configuration(Path.Combine(DataFolder, "guardx.conf"), ShippedFile("default.cfg"));
			State = new Configuration(Path.Combine(DataFolder, "state.conf"), null);
			string spec = Path.Combine(DataFolder, "specifications.cfg");
			Specifications = new Configuration(File.Exists(spec) ? spec : ShippedFile("specifications.cfg"), null);
			foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				foreach (CommandAttribute command in method.GetCustomAttributes<CommandAttribute>())
				{
					_commands[command.Name] = (Func<Request, Reply>)Delegate.CreateDelegate(typeof(Func<Request, Reply>), this, method);
				}
			}
		}

		public static string ShippedFile(string name) => Path.Combine(Path.GetDirectoryName(typeof(Service).Assembly.Location), name);

		public string LogFolder => Path.Combine(DataFolder, "log");

		public Reply Handle(Request request)
		{
			if (!_commands.TryGetValue(request.Name, out Func<Request, Reply> handler))
			{
				return Reply.Error((int)CMStdReturnValue.RV_UNKNOWN_COMMAND, "unknown command " + request.Name);
			}
			try
			{
				lock (_lock)
				{
					return handler(request);
				}
			}
			catch (Exception ex)
			{
				Log("guardx", "error in " + request.Name + ": " + ex.Message);
				return Reply.Error((int)CMStdReturnValue.RV_ERROR_INTERNAL, ex.Message);
			}
		}

		public void Observe(Connection connection)
		{
			lock (_observers)
			{
				_observers.Add(connection);
			}
		}

		public void Unobserve(Connection connection)
		{
			lock (_observers)
			{
				_observers.Remove(connection);
			}
		}

		/// <summary>
		/// Tells every observer that the state changed.
		/// </summary>
		public void Raise(int id, string text = "")
		{
			Connection[] observers;
			lock (_observers)
			{
				observers = _observers.ToArray();
			}
			foreach (Connection observer in observers)
			{
				try
				{
					observer.WriteEvent(id, text);
				}
				catch (Exception)
				{
					Unobserve(observer);
				}
			}
		}

		/// <summary>
		/// Appends a time-stamped line to a log of the log folder (name without ".log").
		/// </summary>
		public void Log(string name, string line)
		{
			lock (_observers)
			{
				File.AppendAllText(LogPath(name), DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + line + Environment.NewLine);
			}
		}

		public string LogPath(string name) => Path.Combine(LogFolder, name + ".log");

		public string[] ReadLog(string name) => File.Exists(LogPath(name)) ? File.ReadAllLines(LogPath(name)) : new string[0];

		[Command("NOP")]
		private Reply Nop(Request request) => new Reply();

		[Command("WRITETOLOGFILE")]
		private Reply WriteToLogFile(Request request)
		{
			foreach (string line in request.Body)
			{
				Log("guardx", "[" + request.Arg + "] " + line);
			}
			return Reply.None;
		}
	}

	/// <summary>
	/// A configuration of path=value lines; paths compare without case. Kept in a file, which is
	/// filled from a defaults file when it does not exist.
	/// </summary>
	public class Configuration
	{
		private readonly string _file;

		private readonly string _defaults;

		private List<string> _lines;

		public Configuration(string file, string defaults)
		{
			_file = file;
			_defaults = defaults;
			_lines = File.Exists(file) ? File.ReadAllLines(file).ToList() : Defaults();
		}

		public List<string> Defaults() => _defaults != null && File.Exists(_defaults) ? File.ReadAllLines(_defaults).ToList() : new List<string>();

		public List<string> Lines => new List<string>(_lines);

		private int Find(string path)
		{
			return _lines.FindIndex(line => line.StartsWith(path + "=", StringComparison.OrdinalIgnoreCase));
		}

		public string Get(string path, string fallback = "")
		{
			int index = Find(path);
			return index < 0 ? fallback : _lines[index].Substring(path.Length + 1);
		}

		public bool GetBool(string path) => Get(path).Equals("yes", StringComparison.OrdinalIgnoreCase);

		public long GetLong(string path, long fallback = 0) => long.TryParse(Get(path), out long value) ? value : fallback;

		public void Set(string path, object value)
		{
			string line = path + "=" + Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			int index = Find(path);
			if (index < 0)
			{
				_lines.Add(line);
			}
			else
			{
				_lines[index] = line;
			}
			Save();
		}

		public void Replace(IEnumerable<string> lines)
		{
			_lines = lines.ToList();
			Save();
		}

		public void Save()
		{
			File.WriteAllLines(_file, _lines);
		}
	}
}
