// Stand-in for the MKT framework's application server client, which cannot be had here. It does
// the server's work itself: the commands of a datagram run in order, in one transaction, on
// PostgreSQL (standing in for Oracle), after OracleSql maps what PostgreSQL cannot take.
using System;
using System.Data;
using MKT.BaseObject;
using Npgsql;
using NpgsqlTypes;

namespace MKT.APClient
{
	public class SocketClient
	{
		/// <summary>The database reached, from MKT_DB, defaulting to this machine's sample database.</summary>
		public string ConnectionString { get; set; } = Environment.GetEnvironmentVariable("MKT_DB")
			?? "Host=localhost;Port=5432;Username=mkt;Password=mkt;Database=mkt";

		public Datagram SendDatagram(Datagram datagram)
		{
			datagram.Exception.Clear();
			try
			{
				using (NpgsqlConnection connection = new NpgsqlConnection(this.ConnectionString))
				{
					connection.Open();
					using (NpgsqlTransaction transaction = connection.BeginTransaction())
					{
						foreach (ParameterCollection command in datagram.Commands)
						{
							command.Value = Run(command, connection, transaction);
						}
						transaction.Commit();
					}
				}
				datagram.Tag = TResult.RTN_OK;
			}
			catch (Exception e)
			{
				datagram.Exception.Add(e);
				datagram.Tag = TResult.RTN_EXCEP;
			}
			return datagram;
		}

		private static object Run(ParameterCollection command, NpgsqlConnection connection, NpgsqlTransaction transaction)
		{
			using (NpgsqlCommand sql = new NpgsqlCommand(OracleSql.ToPostgres(command.CommandText), connection, transaction))
			{
				foreach (var parameter in command.Parameters)
				{
					// Strings go untyped, so PostgreSQL converts them to the column's type as
					// Oracle does; an empty string is Oracle's NULL.
					NpgsqlParameter bound = new NpgsqlParameter { ParameterName = parameter.Key, Value = parameter.Value ?? DBNull.Value };
					if (parameter.Value is string text)
					{
						bound.NpgsqlDbType = NpgsqlDbType.Unknown;
						bound.Value = text.Length == 0 ? (object)DBNull.Value : text;
					}
					sql.Parameters.Add(bound);
				}
				using (NpgsqlDataReader reader = sql.ExecuteReader())
				{
					if (reader.FieldCount == 0)
					{
						return reader.RecordsAffected;
					}
					DataTable table = new DataTable();
					for (int i = 0; i < reader.FieldCount; i++)
					{
						table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
					}
					object[] values = new object[reader.FieldCount];
					while (reader.Read())
					{
						reader.GetValues(values);
						table.Rows.Add(values);
					}
					return table;
				}
			}
		}
	}
}
