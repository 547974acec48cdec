// A field definition of a profile: one ITEMFIELD row (FIELD, TABLE_KEY, TABLE_LEVEL, DEFAULTVALUE...), as the
// profiles hand it out (profile[field, true].ItemFieldRow) and callers build it (new DornenoField(row, type, app)).
// Its properties read and write the row's columns; a column the row does not have reads as empty.
using System;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoField
	{
		private readonly App m_App;

		public DornenoField(DataRow drItemField, DornenoProfile.ProfileType ptProfileType, App app)
		{
			ItemFieldRow = drItemField;
			ProfileType = ptProfileType;
			m_App = app;
		}

		public DataRow ItemFieldRow { get; private set; }

		public DornenoProfile.ProfileType ProfileType { get; private set; }

		/// <summary>The item column the field stands for (TEXT1, NUM2, DATE1...).</summary>
		public string Field
		{
			get { return Text("FIELD").ToUpperInvariant(); }
		}

		/// <summary>The kind of value, from the column's name: DATE.., NUM.., BOL.., MEMO; text otherwise.</summary>
		public App.FieldType FieldType
		{
			get
			{
				string s = Field;
				if (s.StartsWith("DATE"))
					return App.FieldType.DATE;
				if (s.StartsWith("NUM"))
					return App.FieldType.NUMERIC;
				if (s.StartsWith("BOL"))
					return App.FieldType.BOOL;
				if (s.StartsWith("MEMO"))
					return App.FieldType.MEMO;
				return App.FieldType.TEXT;
			}
		}

		/// <summary>The table the field's values are chosen from; empty when it has none.</summary>
		public string TableKey
		{
			get { return Text("TABLE_KEY"); }
			set { Set("TABLE_KEY", value); }
		}

		public int TableLevel
		{
			get { return DornenoGlobal.ConvertNullToInt32(Value("TABLE_LEVEL")); }
			set { Set("TABLE_LEVEL", value); }
		}

		public int UsedLen
		{
			get { return DornenoGlobal.ConvertNullToInt32(Value("USED_LEN")); }
			set { Set("USED_LEN", value); }
		}

		public string DefaultValue
		{
			get { return Text("DEFAULTVALUE"); }
			set { Set("DEFAULTVALUE", value); }
		}

		public bool DefaultIsMacro
		{
			get { return IsSet("DEFAULT_IS_MACRO"); }
			set { Set("DEFAULT_IS_MACRO", value ? 1 : 0); }
		}

		public string Description
		{
			get { return Text("DESCRIPTION"); }
			set { Set("DESCRIPTION", value); }
		}

		public bool Mandatory
		{
			get { return IsSet("MANDATORY"); }
			set { Set("MANDATORY", value ? 1 : 0); }
		}

		/// <summary>The key of the field's caption (DORNENO_STRING).</summary>
		public string StringKey
		{
			get { return Text("STRING_KEY"); }
			set { Set("STRING_KEY", value); }
		}

		public bool ReadOnly
		{
			get { return IsSet("READONLY"); }
			set { Set("READONLY", value ? 1 : 0); }
		}

		public bool MaxOneTableValue
		{
			get { return IsSet("MAX_ONE_TABLEVALUE"); }
			set { Set("MAX_ONE_TABLEVALUE", value ? 1 : 0); }
		}

		public bool UniqueValue
		{
			get { return IsSet("UNIQUEVALUE"); }
			set { Set("UNIQUEVALUE", value ? 1 : 0); }
		}

		private object Value(string sColumn)
		{
			return ItemFieldRow != null && ItemFieldRow.Table.Columns.Contains(sColumn) ? ItemFieldRow[sColumn] : null;
		}

		private string Text(string sColumn)
		{
			return DornenoGlobal.ConvertNullAndTrim(Value(sColumn));
		}

		private bool IsSet(string sColumn)
		{
			return DornenoGlobal.ConvertNullToBool(Value(sColumn));
		}

		/// <summary>Sets the column, adding it to the row's table when it has none yet.</summary>
		private void Set(string sColumn, object oValue)
		{
			if (!ItemFieldRow.Table.Columns.Contains(sColumn))
				ItemFieldRow.Table.Columns.Add(sColumn, oValue is int ? typeof(int) : typeof(string));
			ItemFieldRow[sColumn] = oValue ?? (object)DBNull.Value;
		}
	}
}
