using System;
using System.Data;
using System.Collections.Generic;
using System.Threading;
using System.Text;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	/// <summary>
	/// Records SQL queries and the results in a format that can be played
	/// back in a DataConn which was created as a MoQ of a DataConn.
	/// </summary>
	/// <remarks>
	/// This can be useful
	///		- to see in detail what is going on (also see the Oracle SQL GetExecutedSqlStatements)
	///		- to capture data for a unit test
	/// <BR></BR>
	/// The unit test records a MOQ as follows:
	/// <Pre>
	///	foreach (TestMoqRecording moqRecording in TestMoqRecording.TestEntries)
	/// {
	///		System.IO.StringReader strReader = new System.IO.StringReader(moqRecording.Sql.ToString());
	///
	///		DefaultDb dbGlobal = TestMoqRecording.DataConn;
	///		SqlCommandParam sqlCmd = dbGlobal.BuildSqlCommand(strReader);
	///		DataSet ds = new DataSet();
	///		dbGlobal.SqlQuery(sqlCmd, ds, null, -1, -1);
	///
	///		string sDbCommandText;
	///		if (TestMoqRecording.DataConn.DbType == Db.DbProvider.Arabella)
	///			sDbCommandText = sqlCmd.DbCommand.CommandText.Trim(new char[] { '^' });
	///		else
	///			sDbCommandText = sqlCmd.DbCommand.CommandText;
	///		sDbCommandText = QualifyUsingString(sDbCommandText);
	///		resultsProvider.AddSql(moqRecording.UserName, sDbCommandText);
	///
	///		try
	///		{
	///			if (ds.Tables.Count > 0)
	///			{
	///				foreach (DataTable dt in ds.Tables)
	///				{
	///					foreach (DataRow dr in dt.Rows)
	///					{
	///						object[] asData = dr.ItemArray;
	///
	///						resultsProvider.AddResult(dt.TableName, asData);
	///					}
	///				}
	///			}
	///			resultsProvider.EndSql();
	///		}
	///		catch (Exception e) //RaiseWrongColumnCountException
	///		{
	///		}
	/// }
	/// </Pre>
	/// The MoQ can be played using a TestAdapter(MoqDataConn) after setting db.SqlQuery and db.AddParameter pointing to the
	/// QSqlQuery and QAddParameter delegates in the DataConn.
	/// </remarks>
	internal class MoqDataRecorder
	{
		private bool m_bRecordMoqData;
		private string m_sRecordMoqDataFile = @"c:\temp\moqsql.txt";
		private List<string> m_lsSql = new List<string>();
		private static readonly string[] m_asAlwaysAddColumns = new string[] {"ITEM_DELETED", "DEFAULTVALUE", "TABLE_KEY", "TOOLTIPTEXT", "MAX_ONE_TABLEVALUE",
			"PASSWORD_FIELD", "ADDPROFILE_KEY", "FLDPROFILE_KEY", "DOCPROFILE_KEY" };
		internal Dorneno.DataConn.DefaultDb DataConn;
		/// <summary>
		/// Starts or stop with recording all the SQL queries
		/// </summary>
		internal bool RecordMoqData
		{
			get { return m_bRecordMoqData; }
			set
			{
				// The list of already-recorded statements is cleared only when the state actually
				// changes, so switching recording on again starts a fresh de-duplication.
				if (m_bRecordMoqData != value)
				{
					m_bRecordMoqData = value;
					m_lsSql.Clear();
				}
			}
		}
		/// <summary>
		/// The file to record into
		/// </summary>
		internal string RecordMoqDataFile
		{
			get { return m_sRecordMoqDataFile; }
			set { m_sRecordMoqDataFile = value; }
		}
		/// <summary>
		/// Records the SQL query for playback, with the original results
		/// </summary>
		internal void RecordMoqSqlQuery(SqlCommandParam scp, DataSet dsResult)
		{
			if (!RecordMoqData) return;

			// Write a record
			try
			{
				// The text is taken from the command when the parameter has no SQL text, with its
				// parameters substituted as literals, so the recording can be matched without
				// parameter values.
				string sql = string.IsNullOrEmpty(scp.Sql) ? GetCmdSql(scp.DbCommand) : scp.Sql;

				// Each distinct statement is written only once per recording session, so repeated
				// queries do not duplicate their results in the file.
				if (!m_lsSql.Contains(sql))
				{
					m_lsSql.Add(sql);

					// The culture line comes first so playback can use the same language the
					// results were produced under.
					RecordMoqLine("c\t" + Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
					RecordMoqLine("q\t" + sql);
					foreach (DataTable dt in dsResult.Tables)
					{
						List<string> lsFieldNames = new List<string>();
						// Field names are gathered from every row before any line is written,
						// because the header must list the union of non-null columns for all rows.
						foreach (DataRow dr in dt.Rows)
						{
							GetMoqDataFields(dr, lsFieldNames);
						}
						// The header line must precede the data rows, since each row's values are
						// positional against this field list.
						RecordMoqDataFields(dt, lsFieldNames);
						foreach (DataRow dr in dt.Rows)
						{
							RecordMoqDataRow(dt.TableName, dr, lsFieldNames);
						}
					}
				}
			}
			catch
			{ }
		}
		/// <summary>
		/// Records the scalar SQL query for playback, with the original result as a scalar
		/// </summary>
		internal void RecordMoqSqlQuery(System.Data.IDbCommand cmd, object oResult)
		{
			if (!RecordMoqData) return;

			RecordMoqLine("q\t" + GetCmdSql(cmd));
			// A scalar result is written as a single "o" line directly after its query, with no
			// culture line and no de-duplication.
			RecordMoqLine("o\t" + DornenoGlobal.ConvertNullAndTrim(oResult));
		}

		private void GetMoqDataFields(DataRow dr, List<string> lsFieldNames)
		{
			foreach (DataColumn dc in dr.Table.Columns)
			{
				// Columns in the always-add list are kept even when null, so playback sees them;
				// other columns appear only if some row has a value.
				if (AlwaysAdd(dc.ColumnName) || !dr.IsNull(dc))
					AddFieldName(lsFieldNames, dc.ColumnName);
			}
		}
		private static bool AlwaysAdd(string sColumnName)
		{
			return Array.IndexOf(m_asAlwaysAddColumns, sColumnName) >= 0;
		}
		private void RecordMoqDataFields(DataTable dt, List<string> lsFieldNames)
		{
			StringBuilder sbLine = new StringBuilder("t" + "\t" + dt.TableName);
			// When every value in the table was null, or it has no rows, all columns are written
			// so the table shape is still recorded.
			if (lsFieldNames.Count == 0)
			{
				foreach (DataColumn dc in dt.Columns)
				{
					sbLine.Append('\t');
					sbLine.Append(dc.ColumnName);
				}
			}
			else
			{
				foreach (string sFieldName in lsFieldNames)
				{
					sbLine.Append('\t');
					sbLine.Append(sFieldName);
				}
			}
			RecordMoqLine(sbLine.ToString());
		}
		private static void AddFieldName(List<string> lsFieldNames, string sFieldName)
		{
			if (!lsFieldNames.Contains(sFieldName))
				lsFieldNames.Add(sFieldName);
		}
		private void RecordMoqDataRow(string sTableName, DataRow dr, List<string> lsFieldNames)
		{
			StringBuilder sbLine = new StringBuilder("r" + "\t" + sTableName);
			foreach (string sFieldName in lsFieldNames)
			{
				sbLine.Append('\t');
				sbLine.Append(DornenoGlobal.ConvertNullAndTrim(dr[sFieldName]));
			}
			RecordMoqLine(sbLine.ToString());
		}
		private void RecordMoqLine(string sLine)
		{
			DornenoFSO.WriteText(RecordMoqDataFile, sLine + Environment.NewLine, true);
		}
		private string GetCmdSql(IDbCommand cmd)
		{
			StringBuilder sbSql = new StringBuilder(cmd.CommandText);

			List<IDataParameter> lPars = new List<IDataParameter>();
			foreach (IDataParameter par in cmd.Parameters)
				lPars.Add(par);
			lPars.Sort(delegate(IDataParameter a, IDataParameter b) { return b.ParameterName.Length.CompareTo(a.ParameterName.Length); });

			foreach (IDataParameter par in lPars)
			{
				// Plain text replace: longer names are replaced first, so a parameter name that is a
				// prefix of another, such as P1 and P10, does not alter the longer name.
				sbSql.Replace(par.ParameterName, DataConn.SqlEncode(par.Value));
			}

			// SQLServer may have N'x' while EvdaBex will only accept 'x'
			if (this.DataConn.DbType == Db.DbProvider.OleDb)
				sbSql.Replace("=N'", "='");
			// No need to pass a MAX_ONE_TABLEVALUE test when that value != ''
			sbSql.Replace("NULL AS DECOSSTRING, NULL AS SELFREFERENCE, NULL AS FORMULA", "'' AS DECOSSTRING, '' AS SELFREFERENCE, '' AS FORMULA");

			return sbSql.ToString();
		}
	}
}
