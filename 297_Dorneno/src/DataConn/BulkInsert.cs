// The bulk insert that DefaultDb.CreateBulkInsert returns, declared nowhere in the first commit:
// rows gathered in Table are written to TableName, one parameterised INSERT a row, on Dispose.
using System;
using System.Data;
using System.Linq;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.DataConn
{
	internal class BulkInsert : IDornenoBulkInsert
	{
		private readonly DefaultDb m_db;

		public BulkInsert(DefaultDb db)
		{
			m_db = db;
		}

		public string TableName { get; set; }

		public DataTable Table { get; } = new DataTable();

		public void AddRow(object[] aoValues)
		{
			Table.Rows.Add(aoValues);
		}

		public void Dispose()
		{
			string[] asColumns = Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName.GetSafeSqlSymbolList()).ToArray();
			string sSql = "INSERT INTO " + TableName.GetSafeSqlSymbolList() + " (" + String.Join(", ", asColumns) + ") VALUES (" +
				String.Join(", ", asColumns.Select((c, i) => "@p" + i)) + ")";
			foreach (DataRow row in Table.Rows)
			{
				IDbCommand cmd = m_db.Connection.CreateCommand();
				cmd.CommandText = sSql;
				for (int i = 0; i < asColumns.Length; i++)
				{
					IDbDataParameter par = cmd.CreateParameter();
					par.ParameterName = "@p" + i;
					par.Value = row[i];
					cmd.Parameters.Add(par);
				}
				m_db.SqlExec(cmd);
			}
			Table.Rows.Clear();
		}
	}
}
