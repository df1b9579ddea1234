/*
 * Pairs a host name with a CMStdReturnValue result; both stay unset until assigned.
 */
namespace prineren
{
	public class MTaskItem
	{
		#region fields

		private string hostname;
		public string Hostname
		{
			get { return hostname; }
			set { hostname = value; }
		}

		private CMStdReturnValue result;

		public CMStdReturnValue Result
		{
			get { return result; }
			set { result = value; }
		}
		#endregion fields

	}
}
