// Part of the stand-in for the MKT application server: maps the few pieces of the module's
// Oracle SQL that PostgreSQL cannot take. nvl and decode come from the orafce extension.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MKT.APClient
{
	internal static class OracleSql
	{
		private static readonly Regex Sysdate = new Regex(@"\bsysdate\b(?!\s*\()", RegexOptions.IgnoreCase);

		private static readonly Regex FromWhere = new Regex(@"\bfrom\b(?<tables>.*?)\bwhere\b(?<conditions>.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		private static readonly Regex OuterEquality = new Regex(@"^\s*(?<left>[\w.]+)\s*=\s*(?<alias>\w+)\.(?<column>\w+)\s*\(\+\)\s*$");

		public static string ToPostgres(string sql)
		{
			sql = Sysdate.Replace(sql, "localtimestamp(0)");
			return sql.Contains("(+)") ? OuterJoins(sql) : sql;
		}

		/// <summary>
		/// Each table whose column carries (+) in a WHERE equality becomes LEFT JOIN table alias ON
		/// that equality, and the equality leaves the WHERE clause; the other tables stay
		/// inner-joined through the remaining conditions.
		/// </summary>
		private static string OuterJoins(string sql)
		{
			Match match = FromWhere.Match(sql);
			Dictionary<string, string> outer = new Dictionary<string, string>();
			List<string> conditions = new List<string>();
			foreach (string condition in Regex.Split(match.Groups["conditions"].Value, @"\band\b", RegexOptions.IgnoreCase))
			{
				Match equality = OuterEquality.Match(condition);
				if (equality.Success)
				{
					outer[equality.Groups["alias"].Value] = equality.Groups["left"].Value + " = " + equality.Groups["alias"].Value + "." + equality.Groups["column"].Value;
				}
				else
				{
					conditions.Add(condition.Trim());
				}
			}
			List<string> inner = new List<string>();
			string joins = "";
			foreach (string table in match.Groups["tables"].Value.Split(','))
			{
				string name = table.Trim();
				string alias = name.Substring(name.LastIndexOf(' ') + 1);
				if (outer.TryGetValue(alias, out string on))
				{
					joins += " left join " + name + " on " + on;
				}
				else
				{
					inner.Add(name);
				}
			}
			return sql.Substring(0, match.Index) + "from " + string.Join(" cross join ", inner) + joins + " where " + string.Join(" and ", conditions) + " ";
		}
	}
}
