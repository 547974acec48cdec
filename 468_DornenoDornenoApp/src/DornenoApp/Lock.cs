// The sequence and count table of the engine (DORNENO_LOCK), written from its callers in the object model (304),
// the book tables (012), the workflow designer (476), the map import (328), the case-type sync (414) and the
// sequence re-index job (460). A row is kept per parent key, child type (AUTONUM_<field>, GLOBALNUM, SCAN,
// <type>-<first letter> for a name's letter filter) and relation type: MAX_SEQUENCE is the last number handed
// out, RECORDCOUNT the live children counted. A row being changed carries LOCKED_BY (the user); a second user
// waits for it and is refused when it stays taken.
using System;
using System.Data;
using System.Threading;

namespace Dorneno.DornenoApp
{
	public class Lock
	{
		public delegate void LockResetProgressChange(int iProgress);

		public event LockResetProgressChange onLockResetProgressChange;

		/// <summary>How often a taken row is tried again before the lock is refused (100 ms apart).</summary>
		public int LockRetries { get; set; } = 50;

		private readonly App m_App;

		public Lock(App app)
		{
			m_App = app;
		}

		/// <summary>The condition for rows nobody holds.</summary>
		public string LockedByEmptyCondition
		{
			get { return "(LOCKED_BY IS NULL OR LOCKED_BY = '')"; }
		}

		private const string KEYS = " WHERE ITEM_KEY = @k AND CHILD_TYPE = @t AND RELTYPE_KEY = @r";

		private IDbCommand Cmd(string sSql, string sKey, string sType, string sRelType, params object[] aoValues)
		{
			IDbCommand cmd = m_App.DataConn.Connection.CreateCommand();
			cmd.CommandText = sSql;
			Par(cmd, "@k", sKey ?? String.Empty);
			Par(cmd, "@t", sType ?? String.Empty);
			Par(cmd, "@r", sRelType ?? String.Empty);
			for (int i = 0; i < aoValues.Length; i++)
				Par(cmd, "@p" + i, aoValues[i]);
			return cmd;
		}

		private static void Par(IDbCommand cmd, string sName, object oValue)
		{
			IDbDataParameter par = cmd.CreateParameter();
			par.ParameterName = sName;
			par.Value = oValue ?? DBNull.Value;
			cmd.Parameters.Add(par);
		}

		private int Exec(string sSql, string sKey, string sType, string sRelType, params object[] aoValues)
		{
			return m_App.DataConn.SqlExec(Cmd(sSql, sKey, sType, sRelType, aoValues));
		}

		private long First(string sSql, string sKey, string sType, string sRelType, params object[] aoValues)
		{
			return m_App.DataConn.SqlFirstNum(Cmd(sSql, sKey, sType, sRelType, aoValues));
		}

		public bool LockExists(string sKey, string sType, string sRelType)
		{
			return First("SELECT COUNT(*) FROM DORNENO_LOCK" + KEYS, sKey, sType, sRelType) > 0;
		}

		/// <summary>Adds the row of a parent and child type (a new book's counter) when it is missing; with
		/// bCount its values are counted from the live children, else they start at 0.</summary>
		public void InsertItemIntoLockTable(string sKey, string sType, bool bCount)
		{
			if (bCount)
				ResetLockData(sKey, sType, true, false);
			else if (!LockExists(sKey, sType, String.Empty))
				Exec("INSERT INTO DORNENO_LOCK (ITEM_KEY, CHILD_TYPE, RELTYPE_KEY, MAX_SEQUENCE, RECORDCOUNT) VALUES (@k, @t, @r, 0, 0)", sKey, sType, String.Empty);
		}

		/// <summary>Takes the row for the user: true when it was free (or already the user's) within the retries.</summary>
		public bool TakeLock(string sKey, string sType, string sRelType, string sUser)
		{
			for (int i = 0; ; i++)
			{
				if (Exec("UPDATE DORNENO_LOCK SET LOCKED_BY = @p0, LOCK_DATE = @p1" + KEYS + " AND (" + LockedByEmptyCondition.Trim('(', ')') + " OR LOCKED_BY = @p0)",
					sKey, sType, sRelType, sUser, DateTime.Now) > 0)
					return true;
				if (i >= LockRetries)
					return false;
				Thread.Sleep(100);
			}
		}

		public void ReleaseLock(string sKey, string sType, string sRelType, string sUser)
		{
			Exec("UPDATE DORNENO_LOCK SET LOCKED_BY = NULL" + KEYS + " AND LOCKED_BY = @p0", sKey, sType, sRelType, sUser);
		}

		public long GetNewSequence(string sKey, string sType, string sUser)
		{
			return GetNewSequence(sKey, sType, String.Empty, sUser, null);
		}

		public long GetNewSequence(string sKey, string sType, string sRelType, string sUser)
		{
			return GetNewSequence(sKey, sType, sRelType, sUser, null);
		}

		/// <summary>Hands out the next number under the parent and child type (and relation type) and counts
		/// the new child. A missing row is counted first from the children other than sItemKey, the item
		/// taking the number. Throws when another user holds the row past the retries.</summary>
		public long GetNewSequence(string sKey, string sType, string sRelType, string sUser, string sItemKey)
		{
			if (!LockExists(sKey, sType, sRelType))
				WriteCounts(sKey, sType, sRelType, sItemKey);
			if (!TakeLock(sKey, sType, sRelType, sUser))
				throw new TimeoutException("DORNENO_LOCK " + sKey + "/" + sType + " is locked by another user");
			try
			{
				Exec("UPDATE DORNENO_LOCK SET MAX_SEQUENCE = MAX_SEQUENCE + 1, RECORDCOUNT = RECORDCOUNT + 1" + KEYS, sKey, sType, sRelType);
				return GetMaxSequence(sKey, sType, sRelType);
			}
			finally
			{
				ReleaseLock(sKey, sType, sRelType, sUser);
			}
		}

		public long GetMaxSequence(string sKey, string sType, string sRelType)
		{
			return First("SELECT MAX_SEQUENCE FROM DORNENO_LOCK" + KEYS, sKey, sType, sRelType);
		}

		private void Ensure(string sKey, string sType, string sRelType)
		{
			if (!LockExists(sKey, sType, sRelType))
				Exec("INSERT INTO DORNENO_LOCK (ITEM_KEY, CHILD_TYPE, RELTYPE_KEY, MAX_SEQUENCE, RECORDCOUNT) VALUES (@k, @t, @r, 0, 0)", sKey, sType, sRelType);
		}

		public void UpdateMaxSequence(string sKey, string sType, long lMaxSequence)
		{
			Ensure(sKey, sType, String.Empty);
			Exec("UPDATE DORNENO_LOCK SET MAX_SEQUENCE = @p0" + KEYS, sKey, sType, String.Empty, lMaxSequence);
		}

		/// <summary>The next number handed out under the parent and type will be lNext.</summary>
		public void SetNextSequence(string sKey, string sType, long lNext)
		{
			UpdateMaxSequence(sKey, sType, lNext - 1);
		}

		/// <summary>A child left the parent: one less counted, and its number is given back when it was the last one handed out.</summary>
		public void DecrementLockValue(string sKey, string sType, string sRelType, long lSequence)
		{
			Exec("UPDATE DORNENO_LOCK SET RECORDCOUNT = CASE WHEN RECORDCOUNT > 0 THEN RECORDCOUNT - 1 ELSE 0 END,"
				+ " MAX_SEQUENCE = CASE WHEN @p0 > 0 AND MAX_SEQUENCE = @p0 THEN MAX_SEQUENCE - 1 ELSE MAX_SEQUENCE END" + KEYS + " AND " + LockedByEmptyCondition,
				sKey, sType, sRelType, lSequence);
		}

		/// <summary>A child came back under the parent with its number: counted again, the number kept as handed out.</summary>
		public void UpdateLockOnItemUndelete(string sKey, string sType, string sRelType, string sUser, long lSequence)
		{
			Ensure(sKey, sType, sRelType);
			Exec("UPDATE DORNENO_LOCK SET RECORDCOUNT = RECORDCOUNT + 1, MAX_SEQUENCE = CASE WHEN MAX_SEQUENCE < @p0 THEN @p0 ELSE MAX_SEQUENCE END" + KEYS,
				sKey, sType, sRelType, lSequence);
		}

		/// <summary>The letter filter (&lt;type&gt;-&lt;first letter&gt;) moves the child when its name changes letter.</summary>
		public void UpdateCharFilterLockValue(string sKey, string sType, string sOldValue, string sNewValue, string sUser, string sItemKey, long lSequence)
		{
			string sOld = Letter(sOldValue), sNew = Letter(sNewValue);
			if (sOld == sNew)
				return;
			if (sOld.Length > 0)
				DecrementLockValue(sKey, sType + "-" + sOld, String.Empty, 0);
			if (sNew.Length > 0)
			{
				Ensure(sKey, sType + "-" + sNew, String.Empty);
				Exec("UPDATE DORNENO_LOCK SET RECORDCOUNT = RECORDCOUNT + 1" + KEYS, sKey, sType + "-" + sNew, String.Empty);
			}
		}

		private static string Letter(string s)
		{
			s = (s ?? String.Empty).Trim();
			return s.Length > 0 ? s.Substring(0, 1).ToUpperInvariant() : String.Empty;
		}

		/// <summary>Archived children are not counted: archiving one counts it out, restoring it counts it in.</summary>
		public void UpdateLockArchivedItem(string sKey, string sType, bool bArchived, long lSequence)
		{
			if (bArchived)
				DecrementLockValue(sKey, sType, String.Empty, 0);
			else
				UpdateLockOnItemUndelete(sKey, sType, String.Empty, null, lSequence);
		}

		/// <summary>An item of that type was deleted: the action books (AB_...) holding it count one less. The
		/// key comes as a quoted SQL literal.</summary>
		public void UpdateActionBookLockOnDelete(string sQuotedItemKey, string sType, DateTime dtNow)
		{
			string sItemKey = (sQuotedItemKey ?? String.Empty).Trim();
			if (sItemKey.Length > 1 && sItemKey[0] == '\'' && sItemKey[sItemKey.Length - 1] == '\'')
				sItemKey = sItemKey.Substring(1, sItemKey.Length - 2).Replace("''", "'");
			Exec("UPDATE DORNENO_LOCK SET RECORDCOUNT = CASE WHEN RECORDCOUNT > 0 THEN RECORDCOUNT - 1 ELSE 0 END, LOCK_DATE = @p0"
				+ " WHERE CHILD_TYPE = @t AND ITEM_KEY LIKE 'AB\\_%' AND ITEM_KEY IN (SELECT PARENT_KEY FROM ITEMREL WHERE CHILD_KEY = @k AND ITEMREL_DELETED IS NULL)",
				sItemKey, sType, String.Empty, dtNow);
		}

		/// <summary>A link without a relation type of its own takes its number from the parent's row of the child type.</summary>
		public bool LinkMayUseLockItem(string sKey, string sType, string sRelType)
		{
			return String.IsNullOrEmpty(sRelType);
		}

		public void CorrectRecordCount(string sKey, string sType, string sRelType, int iRecordCount, object oUserMode)
		{
			Exec("UPDATE DORNENO_LOCK SET RECORDCOUNT = @p0" + KEYS, sKey, sType, sRelType, iRecordCount);
		}

		public int ResetLockData(string sKey, string sType)
		{
			return ResetLockData(sKey, sType, true, false);
		}

		/// <summary>Counts the row again from the live, unarchived children (type, or the letter filter's
		/// type-letter) and returns the count. With bWait it waits for a taken row, else a taken row is left.</summary>
		public int ResetLockData(string sKey, string sType, bool bWait, bool bCharFilter)
		{
			if (LockExists(sKey, sType, String.Empty) && !bWait
				&& First("SELECT COUNT(*) FROM DORNENO_LOCK" + KEYS + " AND " + LockedByEmptyCondition, sKey, sType, String.Empty) == 0)
				return (int)First("SELECT RECORDCOUNT FROM DORNENO_LOCK" + KEYS, sKey, sType, String.Empty);
			return WriteCounts(sKey, sType, String.Empty, null, bCharFilter);
		}

		private int WriteCounts(string sKey, string sType, string sRelType, string sExceptKey, bool bCharFilter = false)
		{
			string sChildType = sType, sLetter = String.Empty;
			if (bCharFilter && sType.LastIndexOf('-') > 0)
			{
				sChildType = sType.Substring(0, sType.LastIndexOf('-'));
				sLetter = sType.Substring(sType.LastIndexOf('-') + 1);
			}
			string sFrom = " FROM ITEMREL, ITEM WHERE PARENT_KEY = @k AND CHILD_TYPE = @p0 AND ITEMREL_DELETED IS NULL AND CHILD_KEY = ITEM_KEY"
				+ " AND ITEM_DELETED IS NULL AND (ARCHIVED IS NULL OR ARCHIVED = 0) AND CHILD_KEY <> @p1"
				+ (sRelType.Length > 0 ? " AND RELTYPE_KEY = @r" : String.Empty) + (sLetter.Length > 0 ? " AND UPPER(TEXT1) LIKE @p2" : String.Empty);
			int iCount = (int)First("SELECT COUNT(*)" + sFrom, sKey, sType, sRelType, sChildType, sExceptKey ?? String.Empty, sLetter.ToUpperInvariant() + "%");
			long lMax = First("SELECT COALESCE(MAX(SEQUENCE), 0)" + sFrom, sKey, sType, sRelType, sChildType, sExceptKey ?? String.Empty, sLetter.ToUpperInvariant() + "%");
			Ensure(sKey, sType, sRelType);
			Exec("UPDATE DORNENO_LOCK SET RECORDCOUNT = @p0, MAX_SEQUENCE = CASE WHEN MAX_SEQUENCE < @p1 THEN @p1 ELSE MAX_SEQUENCE END" + KEYS,
				sKey, sType, sRelType, iCount, lMax);
			return iCount;
		}

		/// <summary>Counts every row again (the sequence re-index job), except the number counters (AUTONUM_, GLOBALNUM, SCAN).</summary>
		public void ResetLockTable()
		{
			DataTable dt = m_App.DataConn.GetDataTable("SELECT ITEM_KEY, CHILD_TYPE, RELTYPE_KEY FROM DORNENO_LOCK", Db.Index.NONE, "DORNENO_LOCK");
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				string sType = Convert.ToString(dt.Rows[i][1]);
				if (!sType.StartsWith("AUTONUM_", StringComparison.Ordinal) && sType != "GLOBALNUM" && sType != "SCAN")
					WriteCounts(Convert.ToString(dt.Rows[i][0]), sType, Convert.ToString(dt.Rows[i][2]), null, sType.IndexOf('-') > 0);
				onLockResetProgressChange?.Invoke((i + 1) * 100 / dt.Rows.Count);
			}
		}

		/// <summary>Strips the width marker (trailing '#' characters) from an autonumber's default and returns the width it asks for (0 without one).</summary>
		public static int GetAutonumDigits(ref string sDefaultValue)
		{
			string s = sDefaultValue ?? String.Empty;
			int iDigits = s.Length - s.TrimEnd('#').Length;
			sDefaultValue = s.Substring(0, s.Length - iDigits);
			return iDigits;
		}
	}

	public partial class App
	{
		private Lock m_lckLock;

		/// <summary>The sequence and count table (DORNENO_LOCK).</summary>
		public Lock Lock
		{
			get { return m_lckLock ?? (m_lckLock = new Lock(this)); }
		}
	}
}
