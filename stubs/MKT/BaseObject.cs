// Stand-in for the MKT framework's BaseObject types (datagram, commands, result codes), which
// cannot be had here. Only the members the module calls.
using System;
using System.Collections.Generic;

namespace MKT.BaseObject
{
	public enum TCmdType { TextCmd }

	public enum TDirection { Input }

	public enum TResult { RTN_OK, RTN_EXCEP }

	public enum TDatabaseType { ORACLE, MSSQL, MSACCESS }

	/// <summary>One command of a datagram: its text, its parameters and, once sent, its answer.</summary>
	public class ParameterCollection
	{
		internal readonly List<KeyValuePair<string, object>> Parameters = new List<KeyValuePair<string, object>>();

		public TCmdType CommandType { get; set; }

		public string CommandText { get; set; }

		/// <summary>A select's DataTable, or the count of rows another command changed.</summary>
		public object Value { get; set; }

		public void Add<T>(string name, TDirection direction, T value)
		{
			this.Parameters.Add(new KeyValuePair<string, object>(name, value));
		}
	}

	/// <summary>The commands sent to the application server together, run in one transaction.</summary>
	public class Datagram
	{
		internal readonly List<ParameterCollection> Commands = new List<ParameterCollection>();

		public TResult Tag { get; set; }

		public List<Exception> Exception { get; } = new List<Exception>();

		public ParameterCollection this[int index] => this.Commands[index];

		public void ClearAllCollection()
		{
			this.Commands.Clear();
			this.Exception.Clear();
		}

		public void CreateCommand(ParameterCollection command)
		{
			this.Commands.Add(command);
		}
	}
}
