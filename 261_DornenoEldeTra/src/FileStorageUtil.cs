using System;
using System.Collections.Generic;
using System.Diagnostics;

using Dorneno.EldeTra.Interfaces;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.EldeTra
{
	/// <summary>
	/// FileStorageUtil provides static helper methods for file Storage.
	/// </summary>
	internal static class FileStorageUtil
	{
		#region Static members

		/// <summary>
		/// Gets the corresponding Enum type that belongs to the given dbtable. 
		/// </summary>
		/// <param name="dbtTable">The database table to extract the enumerator from.</param>
		static internal Type GetDBFieldsEnum(DBTable dbtTable)
		{
			Type oEnumReturn = null;

			switch (dbtTable)
			{
				case DBTable.DFile:
				{
					oEnumReturn = typeof(IDFileDBFields);
					break;
				}
				case DBTable.FileVersion:
				{
					oEnumReturn = typeof(IFileVersionDBFields);
					break;
				}
				case DBTable.FileRepresentation:
				{
					oEnumReturn = typeof(IFileRepresentationDBFields);
					break;
				}
				case DBTable.DBinary:
				{
					oEnumReturn = typeof(IDBinaryDBFields);
					break;
				}
				case DBTable.Scan:
				{
					oEnumReturn = typeof(IScanDBFields);
					break;
				}
				case DBTable.ScanPage:
				{
					oEnumReturn = typeof(IScanPageDBFields);
					break;
				}
				case DBTable.None:
				{
					//bail out
					break;
				}
			}

			return oEnumReturn;
		}

		/// <summary>
		/// Returns a string containing database field names based on the requested table.
		/// </summary>
		internal static string GetDBFields(string sLikeDBTablesValue)
		{
			// With a null or empty name, or a name no table contains, the table stays None and the
			// result is null.
			DBTable dbtFinalTable = DBTable.None;

			if (!string.IsNullOrEmpty(sLikeDBTablesValue))
			{
				string[] aDBTableValues = Enum.GetNames(typeof(DBTable));
				for (int iLoop = 0; iLoop < aDBTableValues.Length; iLoop++)
				{
					// The match is case-insensitive and by substring, so the first enum name
					// containing the text wins. For example, "file" matches whichever of DFile,
					// FileVersion or FileRepresentation is declared first.
					if (aDBTableValues[iLoop].IndexOf(sLikeDBTablesValue, StringComparison.OrdinalIgnoreCase) >= 0)
					{
						dbtFinalTable = (DBTable)Enum.Parse(typeof(DBTable), aDBTableValues[iLoop]);
						break;
					}
				}
			}

			return GetDBFields(dbtFinalTable);
		}

		/// <summary>
		/// Returns a string containing database field names based on the requested table.
		/// </summary>
		internal static string GetDBFields(DBTable dbtTable)
		{
			// A table without a field enum yields a null type. The next call then gets a null list
			// and throws when joining it.
			return GetDBFields(GetDBFieldsEnum(dbtTable));
		}

		/// <summary>
		/// Returns a string containing database field names based on the requested enum.
		/// </summary>
		static internal string GetDBFields(Type enumType)
		{
			return GetDBFields(enumType, null);
		}

		/// <summary>
		/// Returns a string containing database field names with an exception based on the requested enum.
		/// </summary>
		static public string GetDBFields(Type enumType, Enum enumException)
		{
			// The field order follows the enum's declared order. Insert statements that list
			// values by position depend on that order.
			return string.Join(", ", GetDBFieldList(enumType, enumException).ToArray());
		}

		/// <summary>
		/// Returns a list with database field names with an exception based on the requested enum.
		/// </summary>
		static public List<string> GetDBFieldList(Type enumType, Enum enumException)
		{
			// The list stays null when the type is not an enum, because the thrown exception is
			// traced and swallowed.
			List<string> lstDatabaseFields = null;
			try
			{
				string[] aEnumValues = Enum.GetNames(enumType);
				if (aEnumValues != null && aEnumValues.Length > 0)
				{
					lstDatabaseFields = new List<string>(aEnumValues);
					if (enumException != null)
					{
						// Only the first field whose name equals the exception's name is removed.
						// An exception value from another enum with no matching name leaves the
						// list unchanged.
						lstDatabaseFields.Remove(enumException.ToString());
					}
				}
			}
			catch (Exception oException)
			{
				Trace.WriteLine(oException);
			}
			return lstDatabaseFields;
		}

		/// <summary>
		/// Returns a string containing database table names based on the requested tables.
		/// </summary>
		static internal string GetDBTables(DBTable[] enumTables)
		{
			// The values are copied into an Enum array so the shared CSV builder can be reused.
			Enum[] aTables = new Enum[enumTables.Length];
			for (int iLoop = 0; iLoop < enumTables.Length; iLoop++)
			{
				aTables[iLoop] = enumTables[iLoop];
			}
			return GetCSVFromEnums(aTables);
		}

		/// <summary>
		/// Returns a comma seperated string of enumeration values
		/// </summary>
		/// <param name="enumValues">Array of enums</param>
		/// <returns>A comma seperated string</returns>
		static internal string GetCSVFromEnums(params Enum[] enumValues)
		{
			// Any failure, such as a null array, returns an empty string, not an exception.
			string strCSV = string.Empty;
			try
			{
				List<string> alFields = new List<string>(enumValues.Length);
				foreach (Enum enumValue in enumValues)
				{
					alFields.Add(enumValue.ToString());
				}
				strCSV = string.Join(", ", alFields.ToArray());
			}
			catch (Exception oException)
			{
				Trace.WriteLine(oException);
			}
			return strCSV;
		}

		/// <summary>
		/// Returns array of Enums containing the fields the database table's composite primary key consists of. 
		/// </summary>
		static internal Enum[] GetCompositePrimaryKey(DBTable dbtTable)
		{
			// Stays null for None and for any table the switch does not list. Callers must check
			// before indexing.
			Enum[] aPrimaryKey = null;
			switch (dbtTable)
			{
				case DBTable.DFile:
				{
					// Primary key consists of one field
					aPrimaryKey = new Enum[] { IDFileDBFields.DF_BLOB_KEY };
					break;
				}
				case DBTable.FileVersion:
				{
					// Primary key consists of one field
					aPrimaryKey = new Enum[] { IFileVersionDBFields.FV_KEY };
					break;
				}
				case DBTable.FileRepresentation:
				{
					// Primary key consists of one field
					aPrimaryKey = new Enum[] { IFileRepresentationDBFields.FR_KEY };
					break;
				}
				case DBTable.DBinary:
				{
					// Primary key consists of one field
					aPrimaryKey = new Enum[] { IDBinaryDBFields.DBIN_KEY };
					break;
				}
				case DBTable.Scan:
				{
					// Primary key consists of one field
					aPrimaryKey = new Enum[] { IScanDBFields.SC_BLOB_KEY };
					break;
				}
				// ScanPage is the only table whose key spans two fields, scan first, then binary.
				case DBTable.ScanPage:
				{
					// Primary key consists of two fields
					aPrimaryKey = new Enum[]
													{
														IScanPageDBFields.SP_SC_BLOB_KEY,
														IScanPageDBFields.SP_DBIN_KEY
													};
					break;
				}
				case DBTable.None:
				{
					//bail out								
					break;
				}
			}
			return aPrimaryKey;
		}
		#endregion
	}
}
