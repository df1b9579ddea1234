/*
 * Holds a configuration as a string list owned by guardxgui.dll, accessed through the handle
 * created in the constructor and freed in the finalizer. The constructor fills the list from one
 * of three sources: the default config, the specifications, or the saved config. For the last two,
 * the pipe or a local file is chosen by the pipe state captured at construction. Values are read
 * and changed by path through native Cfg calls on the in-memory list. Changes reach the pipe or
 * disk only when writeConfigFile runs.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace renmevia
{
	public class CConfigFile
	{
		[DllImport("guardxgui.dll")]
		private static extern IntPtr CreateMyStringList();

		[DllImport("guardxgui.dll")]
		private static extern IntPtr DeleteMyStringList(IntPtr pmystringlist);

		[DllImport("guardxgui.dll")]
		private static extern void AddLineMyStringList(string line, IntPtr pmystringlist);

		[DllImport("guardxgui.dll")]
		private static extern int AddLinesMyStringList(string lpszFileName, IntPtr pmystringlist);

		[DllImport("guardxgui.dll")]
		private static extern int GetHeadPositionMyStringList(IntPtr pmystringlist);

		[DllImport("guardxgui.dll")]
		private static extern int GetTailPositionMyStringList(IntPtr pmystringlist);

		[DllImport("guardxgui.dll")]
		private static extern int GetCountMyStringList(IntPtr pmystringlist);

		[DllImport("guardxgui.dll")]
		private static extern IntPtr GetLineMyStringList(int index, IntPtr pmystringlist);

		[DllImport("guardxgui.dll")]
		private static extern IntPtr GetNextLineMyStringList(ref int pos, IntPtr pmystringlist);

		[DllImport("guardxgui.dll")]
		private static extern void CfgWriteParam(string value, string path, IntPtr pmystringlist);

		[DllImport("guardxgui.dll")]
		private static extern bool CfgReadParam(ref IntPtr value, string path, IntPtr pmystringlist);

		[DllImport("guardxgui.dll")]
		private static extern bool CfgDeleteSection(string path, IntPtr pmystringlist);

		/// <summary>
		/// Native list handle passed to every extern call; it is valid from the constructor until
		/// the finalizer deletes it.
		/// </summary>
		IntPtr pmystringlist = new IntPtr();
		CPipeMethods pipeclient;
		/// <summary>
		/// Snapshot of the pipe state, so later opening or closing of the pipe does not switch
		/// between pipe and file.
		/// </summary>
		bool isopen;

		public CConfigFile(CPipeMethods pipeclient, bool defaultconfig, bool specifications)
		{
			pmystringlist = CreateMyStringList();

			this.pipeclient = pipeclient;
			isopen = this.pipeclient.IsOpen;
			if (defaultconfig)
				GetDefaultConfig();
			else
			{
				if (specifications)
					GetSpecifications();
				else
					ReadConfigFile();
			}
		}

		~CConfigFile()
		{
			DeleteMyStringList(pmystringlist);
		}

		public void ReadConfigFile()
		{
			if (isopen)
			{
				ReadFromPipe();
			}
			else
			{
				ReadFromFile();
			}
		}

		/// <summary>
		/// Returns the pipe's reply code, or 100 after a file write, the same code the read paths
		/// treat as success.
		/// </summary>
		public int writeConfigFile()
		{
			int rval = 0;
			if (isopen)
			{
				rval = WriteToPipe();
			}
			else
			{
				WriteToFile();
				rval = 100;
			}
			return rval;
		}


		public void GetSpecifications()
		{
			if (isopen)
			{
				GetSpecificationsFromPipe();
			}
			else
			{
				GetSpecificationsFromFile();
			}
		}

		/// <summary>
		/// Unlike ChangeValue, this saves the whole list immediately after setting the one value.
		/// </summary>
		public int ChangeStatusValue(string value, string path)
		{
			CfgWriteParam(value, path);
			return writeConfigFile();
		}

		public void ChangeValue(string value, string path)
		{
			CfgWriteParam(value,path);
		}

        public void ChangeValueUTF8(string value, string path)
        {
            // Reinterprets the UTF-8 bytes as default-code-page text so the ANSI native side
            // stores the raw UTF-8 bytes; for example, "é" becomes two characters, one per byte.
            // ReadValueUTF8 reverses this.
            string strUTf8 = Encoding.Default.GetString(Encoding.UTF8.GetBytes(value));
            CfgWriteParam(strUTf8, path);
        }

		public void ChangeValueBool(bool value, string path)
		{
			if (value)
				CfgWriteParam("yes", path);
			else
				CfgWriteParam("no", path);
		}

		public string ReadValue(string path)
		{
			string value = "";
			// The found flag is ignored, so a missing path yields "".
			CfgReadParam(ref value, path);
			return value;
		}

        public string ReadValueUTF8(string path)
        {
            string value = "";
            CfgReadParam(ref value, path);
            return Encoding.UTF8.GetString(Encoding.Default.GetBytes(value));
        }

		/// <summary>
		/// Returns defaultValue when the path is missing or the text is not a number: "42" gives
		/// 42, "abc" gives the default. A value out of Int32 range, such as "9999999999", raises
		/// OverflowException, which is not caught here.
		/// </summary>
		public int ReadValueInt(string path, int defaultValue)
		{
			string lvalue = "";
			if (CfgReadParam(ref lvalue, path))
			{
				try
				{
					defaultValue = Convert.ToInt32(lvalue);
				}
				catch (FormatException)
				{
				}
			}
			return defaultValue;
		}

		private int WriteToPipe()
		{
			int returnvalue = 0;
			string messageback = "";
			// The protocol order is: command, one line per list entry, end marker, reply code,
			// then the trailing text data, which is read so it does not remain on the pipe.
			pipeclient.WriteCommand("SET_CONFIGFILE");
			for (int i = 0; i < GetCountMyStringList(); i++)
				pipeclient.WriteLine(GetLineMyStringList(i));
			pipeclient.WriteEndStream();
			pipeclient.ReadReturnValue(ref returnvalue, ref messageback);
			pipeclient.ReadTextData();
			return returnvalue;
		}

		private void WriteToFile()
		{
			System.IO.StreamWriter SW;
			// The path is relative to the working directory, and any existing file is overwritten.
			SW = System.IO.File.CreateText("..\\conf\\guardx.conf");
			for (int i = 0; i < GetCountMyStringList(); i++)
			{
				SW.WriteLine(GetLineMyStringList(i));
			}
			SW.Close();
		}

		private void ReadFromFile()
		{
			// Lines are appended to whatever the list already holds.
			AddLinesMyStringList("..\\conf\\guardx.conf");
		}

		private void ReadFromPipe()
		{
			string textline = "";
			int returnvalue = 0;
			string messageback = "";
			pipeclient.WriteCommand("GET_CONFIGFILE");
			pipeclient.WriteEndStream();
			// The reply is a code followed by lines ending with a "." line. The first line is read
			// before the code is checked, and lines are kept only when the code is 100.
			if (pipeclient.ReadReturnValue(ref returnvalue, ref messageback))
			{
				pipeclient.ReadLine(ref textline);
 				if (returnvalue == 100)
				{
					while (textline != ".")
					{
						AddLineMyStringList(textline);
						pipeclient.ReadLine(ref textline);
					}
				}
			}
		}

		/// <summary>
		/// This always uses the pipe, whatever isopen says, and reads the reply without checking
		/// whether ReadReturnValue succeeded.
		/// </summary>
		public void GetDefaultConfig()
		{
			string textline = "";
			int returnvalue = 0;
			string messageback = "";
			pipeclient.WriteCommand("GET_DEFAULT_CONFIG");
			pipeclient.WriteEndStream();
			pipeclient.ReadReturnValue(ref returnvalue, ref messageback);
			pipeclient.ReadLine(ref textline);
			if (returnvalue == 100)
			{
				while (textline != ".")
				{
					AddLineMyStringList(textline);
					pipeclient.ReadLine(ref textline);
				}
			}
		}

		private void GetSpecificationsFromPipe()
		{
			string textline = "";
			int returnvalue = 0;
			string messageback = "";
			pipeclient.WriteCommand("GET_SPECIFICATIONS");
			pipeclient.WriteEndStream();
			if (pipeclient.ReadReturnValue(ref returnvalue, ref messageback))
			{
				pipeclient.ReadLine(ref textline);
				if (returnvalue == 100)
				{
					while (textline != ".")
					{
						AddLineMyStringList(textline);
						pipeclient.ReadLine(ref textline);
					}
				}
			}
		}

		private void GetSpecificationsFromFile()
		{
			// This path is relative to the working directory itself, not to the ..\conf folder
			// used for guardx.conf.
			AddLinesMyStringList("specifications.conf");
		}

		public void AddLineMyStringList(string line)
		{
			AddLineMyStringList(line, pmystringlist);
		}

		public int AddLinesMyStringList(string lpszFileName)
		{
			return AddLinesMyStringList(lpszFileName, pmystringlist);
		}

		public int GetHeadPositionMyStringList()
		{
			return GetHeadPositionMyStringList(pmystringlist);
		}

		public int GetTailPositionMyStringList()
		{
			return GetTailPositionMyStringList(pmystringlist);

		}

		public int GetCountMyStringList()
		{
			return GetCountMyStringList(pmystringlist);

		}

		/// <summary>
		/// The native call returns a pointer to ANSI text, which PtrToStringAnsi copies into a
		/// managed string.
		/// </summary>
		public string GetLineMyStringList(int index)
		{
			IntPtr pline = GetLineMyStringList(index, pmystringlist);
			string line = Marshal.PtrToStringAnsi(pline);
			return line;
		}

		/// <summary>
		/// The position is passed by reference so the native call can update it for the next step.
		/// </summary>
		public string GetNextLineMyStringList(ref int pindex)
		{
			IntPtr pline = GetNextLineMyStringList(ref pindex, pmystringlist);
			string line = Marshal.PtrToStringAnsi(pline);
			return line;

		}

		public void CfgWriteParam(string value, string path)
		{
			CfgWriteParam(value, path, pmystringlist);
		}

		public void CfgWriteBool(bool value, string path)
		{
			if (value)
				CfgWriteParam("yes", path, pmystringlist);
			else
				CfgWriteParam("no", path, pmystringlist);
		}

		/// <summary>
		/// On a miss this returns false and leaves value as the caller set it.
		/// </summary>
		public bool CfgReadParam(ref string value, string path)
		{
			IntPtr plvalue = IntPtr.Zero;
			if (!CfgReadParam(ref plvalue, path, pmystringlist))
				return false;
			value = Marshal.PtrToStringAnsi(plvalue);
			return true;
		}

		public bool CfgDeleteSection(string path)
		{
			return CfgDeleteSection(path, pmystringlist);
		}
	}
}
