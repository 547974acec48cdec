/*
 * Collects the column definitions of one database table as DataColumn objects and turns them into
 * provider-specific DDL: a CREATE TABLE statement from ToQuery, or an ALTER TABLE ... ADD
 * statement from ToUpdateSchemaQuery. InitTable must run first, because it creates the field and
 * primary-key lists that every other member reads. Columns come from AddField, from the schema of
 * an existing table on a source connection (AddFieldsFrom), or from the source columns a target
 * table lacks (AddFieldsForUpdateSchemaFrom). Both query builders pass each column through
 * FieldSQL, which renames a few names per provider, and SqlDataType, which picks the type and the
 * NULL/NOT NULL suffix from the column name, .NET type, length and DbProvider. Errors are traced
 * and swallowed, so callers get empty or partial SQL rather than exceptions; CreateTriggerQuery
 * separately adds a sequence trigger for ITEMEVENT on Oracle.
 */
namespace Dorneno.DataConn {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Data;
  using System.Text;
  using Dorneno.DornenoApp;
  using Dorneno.DornenoApp.Db;
  using Dorneno.EvdaBex;

  public class TableInfo : ITableInfo {
    private string m_sTableName;
    /// <summary>
    /// Ordered list of DataColumn objects that both query builders walk; columns from AddFieldsFrom
    /// and AddFieldsForUpdateSchemaFrom are stored by reference, so they still belong to the
    /// DataTable that was filled to read the schema.
    /// </summary>
    public ArrayList Fields;

    /// <summary>
    /// Primary-key column names in insertion order, joined by ToQuery into the PRIMARY KEY clause;
    /// duplicates are kept out by a case-sensitive Contains check.
    /// </summary>
    private ArrayList m_PrimaryKey;

    /// <summary>
    /// The type of database for this table
    /// </summary>
    private DbProvider m_DataBaseType;

    /// <summary>
    /// The list of fiels
    /// </summary>
    private string m_sFieldNames = string.Empty;

    /// <summary>
    /// Server Version
    /// </summary>
    private string m_sServerVersion;

    /// <summary>
    /// Returns a new array of the key names, so callers cannot change the internal list; before
    /// InitTable has run, m_PrimaryKey is null and this throws NullReferenceException.
    /// </summary>
    public object[] PrimaryKey
    {
      get { return m_PrimaryKey.ToArray(); }
    }

    /// <summary>
    /// Constructor defaults 
    /// </summary>
    public TableInfo() {
    }

    /// <summary>
    /// Inits the table.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="dbType">Type of the db.</param>
    public void InitTable(string name, DbProvider dbType) {
      // Calling InitTable again on the same instance replaces both lists, discarding every column
      // and key added before.
      Fields = new ArrayList();
      TableName = name;
      m_DataBaseType = dbType;
      m_PrimaryKey = new ArrayList();
    }

    /// <summary>
    /// Sets the current server version
    /// </summary>
    public string ServerVersion
    {
      get
      {
        return m_sServerVersion;
      }
      set
      {
        if (value == null)
        {
          m_sServerVersion = string.Empty;
        }

        m_sServerVersion = value;
      }
    }

    /// <summary>
    /// Creation of the table sql
    /// </summary>
    /// <returns></returns>
    public string ToQuery() {
      StringBuilder sQuery = new StringBuilder();
      bool bFirst = true;
      string sPrimaryKeyFields = String.Empty;
      try {
        // An empty name or no fields gives an empty string; a null TableName or Fields throws here
        // and the catch turns that into an empty string too.
        if ((TableName.Length > 0) && (Fields.Count > 0)) {
          // Example: one primary-key Int32 column ID on SQL Server gives "CREATE TABLE T(ID  INT
          // NOT NULL,  PRIMARY KEY (ID))", the double spaces coming from FieldSQL's separator and
          // from the prefixes written below.
          sQuery.Append("CREATE TABLE " + TableName + "(");
          foreach (DataColumn fieldColumn in Fields) {
            // The separator goes before each field except the first. FieldSQL writes nothing for a
            // skipped column (such as ITEM_FULLTEXTID off SQL Server), so the separator starts only
            // after the first field actually written.
            FieldSQL(fieldColumn, ref sQuery, (bFirst) ? string.Empty : ",");
            bFirst = bFirst && sQuery[sQuery.Length - 1] == '(';
          }

          // Key names are joined with commas, e.g. ID and SEQ give "ID,SEQ", which is wrapped as
          // PRIMARY KEY (ID,SEQ) and appended before the closing parenthesis.
          foreach (var oPrimaryKey in PrimaryKey)
          {
            sPrimaryKeyFields = sPrimaryKeyFields + ((sPrimaryKeyFields.Length == 0) ? string.Empty : ",") + oPrimaryKey.ToString();
          }

          if (sPrimaryKeyFields.Length > 0)
          {
            sPrimaryKeyFields = " PRIMARY KEY (" + sPrimaryKeyFields + ")";
            sQuery.Append(", " + sPrimaryKeyFields);
          }

          sQuery.Append(")");
        }
      } catch (Exception ex) {
        System.Diagnostics.Trace.WriteLine(ex);
        sQuery.Remove(0, sQuery.Length);
      }

      return sQuery.ToString();
    }

    /// <summary>
    /// Get update schema query
    /// </summary>
    /// <returns></returns>
    public string ToUpdateSchemaQuery() {
      var sQuery = new StringBuilder();
      var bFirst = true;
      var primaryKeyFields = String.Empty;

      try {
        if (this.TableName.Length > 0 && this.Fields.Count > 0) {
          // Oracle and MySQL wrap the new columns in parentheses; other providers get a bare list,
          // e.g. on SQL Server two nullable Int32 columns give "ALTER TABLE T ADD A  INT NULL ,B
          // INT NULL ".
          var bParens = m_DataBaseType == DbProvider.Oracle || m_DataBaseType == DbProvider.MySql;
          sQuery.Append($"ALTER TABLE {this.TableName} ADD " + (bParens ? "(" : string.Empty));

          foreach (DataColumn fieldColumn in this.Fields) {
            this.FieldSQL(fieldColumn, ref sQuery, bFirst ? string.Empty : ",");
            bFirst = false;
          }

          if (bParens) {
            sQuery.Append(")");
          }
        }
      } catch (Exception ex) {
        System.Diagnostics.Trace.WriteLine(ex);
        sQuery.Remove(0, sQuery.Length);
      }

      return sQuery.ToString();
    }

    /// <summary>
    /// Create triggers on oracle only for now
    /// </summary>
    /// <param name="conn"></param>
    public void CreateTriggerQuery(IElsaRio conn) {
      // Runs only for the ITEMEVENT table on Oracle connections; for any other table or provider
      // the method does nothing.
      if (this.TableName == "ITEMEVENT" && conn.DbType == DbProvider.Oracle) {
        // The existing trigger is dropped first because Oracle's plain CREATE TRIGGER fails when a
        // trigger of that name already exists.
        conn.SqlExec("DROP TRIGGER TRG_ITEMEVENT");

        // The trigger fills EVENT_SEQ from the ITEMEVENT_SEQ sequence for each inserted row, so
        // that sequence must already exist for inserts into ITEMEVENT to succeed.
        conn.SqlExec("CREATE TRIGGER TRG_ITEMEVENT \r\nBEFORE INSERT ON ITEMEVENT \r\nFOR EACH ROW \r\nBEGIN \r\n  SELECT ITEMEVENT_SEQ.NEXTVAL INTO :NEW.EVENT_SEQ FROM DUAL;\r\nEND");
        conn.SqlExec("COMMIT");

        // Success is checked by looking the trigger up in user_objects; when it is not found, no
        // message is written and nothing is raised.
        if (conn.SqlFirstNum("select count(*) from user_objects where object_name='TRG_ITEMEVENT'") > 0) {
          Console.WriteLine($"Created trigger TRG_ITEMEVENT on table ITEMEVENT");
          System.Diagnostics.Trace.WriteLine($"Created trigger TRG_ITEMEVENT on table ITEMEVENT");
        }
      }
    }

    /// <summary>
    /// Builds a SQL statement based in the field attributes and table type
    /// </summary>
    /// <param name="fieldColumn"></param>
    /// <param name="sb"></param>
    /// <param name="sSeperator"></param>
    private void FieldSQL(DataColumn fieldColumn, ref StringBuilder sb, string sSeperator) {
      var fieldColumnName = string.Empty;
      var fieldSQLValue = string.Empty;

      try {
        // For ITEM_FULLTEXTID off SQL Server the method returns before the separator is appended,
        // so sb is left exactly as it was.
        if (String.Compare(fieldColumn.ColumnName.ToUpper(), "ITEM_FULLTEXTID") == 0 && m_DataBaseType != DbProvider.SQLServer) { // Alleen bij sqlserver in iteratie tabel
          return;
        } else {
          sb.Append(sSeperator);
          // Names are mapped per provider: DFUNCTION is written as FUNCTION off SQL Server,
          // FUNCTION as DFUNCTION on SQL Server and Access, MEMO as DMEMO on Access and DMEMO as
          // MEMO elsewhere; all other names pass through unchanged.
          if (String.Compare(fieldColumn.ColumnName, "DFUNCTION", true) == 0 && m_DataBaseType != DbProvider.SQLServer) { // sserver reserve
            sb.Append("FUNCTION");
          } else {
            if ((m_DataBaseType == DbProvider.SQLServer || m_DataBaseType == DbProvider.Access) && String.Compare(fieldColumn.ColumnName, "FUNCTION", true) == 0) { // sserver reserve
              sb.Append("DFUNCTION");
            } else if (m_DataBaseType == DbProvider.Access && String.Compare(fieldColumn.ColumnName, "MEMO", true) == 0) { // Access
              sb.Append("DMEMO");
            } else if (String.Compare(fieldColumn.ColumnName, "DMEMO", true) == 0 && m_DataBaseType != DbProvider.Access) { // alle rest
              sb.Append("MEMO");
            } else {
              sb.Append(fieldColumn.ColumnName);
            }
          }
          // The type is looked up from the column's own name, not the mapped one, so a DMEMO
          // column on SQL Server is written as MEMO yet typed through the DMEMO case.
          sb.Append(" " + SqlDataType(fieldColumn));
        }
      } catch (Exception ex) {
        // The exception is traced and swallowed; any text appended before it stays in sb, and the
        // caller goes on with the next column.
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Advanced switch to return specific data types for columns in tables
    /// </summary>
    /// <param name="fieldColumn"></param>
    /// <returns></returns>
    private string SqlDataType(DataColumn fieldColumn) {
      string sDataType = string.Empty;
      var columnName = fieldColumn.ColumnName.ToUpper();
      // Copied into a local so a branch can force NULL without changing the column itself.
      bool bAllowDBNull = fieldColumn.AllowDBNull;
      try {
        // The upper-cased name is matched first against fixed names that get a set type; any other
        // column falls to the default branch and is typed by its .NET DataType. A provider missing
        // from an inner switch leaves sDataType empty.
        switch (columnName) {
          case "MEMO":
          case "DMEMO":
          case "CTW_PATH_DESC":
          case "CACHE_MEMO":
          case "SESSION_MEMO":
          case "AUDIT_DETAILS_MEMO":
            switch (m_DataBaseType) {
              case DbProvider.MySql:
                sDataType = " MEDIUMTEXT";
                break;
              case DbProvider.SQLServer:
                sDataType = " TEXT";
                break;
              case DbProvider.Oracle:
                sDataType = " CLOB";
                break;
              case DbProvider.Access:
                sDataType = " MEMO";
                break;
            }
            break;
          case "BLOB_DATA":
          case "THUMB_DATA":
          case "SESSIONITEMS":
            switch (m_DataBaseType) {
              case DbProvider.MySql:
                sDataType = " LONGBLOB";
                break;
              case DbProvider.SQLServer:
                sDataType = " IMAGE";
                break;
              case DbProvider.Oracle:
                sDataType = " LONG RAW";
                break;
              case DbProvider.Access:
                sDataType = " OLEObject";
                break;
            }
            break;
          case "EVENT_DATA":
          case "FAILEDREASON":
            switch (m_DataBaseType) {
              case DbProvider.MySql:
                sDataType = " TEXT";
                break;
              case DbProvider.SQLServer:
                sDataType = " TEXT";
                break;
              case DbProvider.Oracle:
                // On Oracle FAILEDREASON becomes VARCHAR2(4000), while EVENT_DATA becomes CLOB.
                sDataType = columnName == "FAILEDREASON" ? " VARCHAR2(4000)" : " CLOB";
                break;
              case DbProvider.Access:
                sDataType = " MEMO";
                break;
            }
            break;
          case "IT_SEQUENCE":
          case "SEQUENCE":
            switch (m_DataBaseType) {
              case DbProvider.MySql:
                sDataType = " INT(11)";
                break;
              case DbProvider.SQLServer:
              case DbProvider.Oracle:
                sDataType = " numeric(11,0)";
                break;
              case DbProvider.Access:
                sDataType = " Integer";
                break;
            }
            break;
          case "NUMXLNG":
          case "NUMYLAT":
            switch (m_DataBaseType) {
              case DbProvider.MySql:
                sDataType = " DECIMAL(11,8)";
                break;
              case DbProvider.SQLServer:
              case DbProvider.Oracle:
                sDataType = " numeric(11,8)";
                break;
              case DbProvider.Access:
                sDataType = " Decimal";
                break;
            }
            break;
          case "METRIC_KEY":
            sDataType = " VARCHAR(255)";
            break;
          case "EVENT_SEQ":
          case "METRIC_COUNT":
          case "NUMADDRESS":
            sDataType = " INT";
            break;
          case "BAGID":
            switch (m_DataBaseType) {
              case DbProvider.MySql:
                sDataType = " BIGINT(16)";
                break;
              case DbProvider.Oracle:
                sDataType = " NUMBER(16)";
                break;
              default:
                sDataType = " BIGINT";
                break;
            }
            break;
          case "DOT":
            switch (m_DataBaseType) {
              case DbProvider.MySql:
                sDataType = " INT(9)";
                break;
              case DbProvider.Oracle:
                sDataType = " NUMBER(9)";
                break;
              default:
                sDataType = " INT";
                break;
            }
            break;
          case "ITEM_FULLTEXTID":
            switch (m_DataBaseType) {
              case DbProvider.MySql:
                sDataType = "INT AUTO_INCREMENT";
                break;
              case DbProvider.SQLServer:
                sDataType = "INT IDENTITY(1,1)";
                break;
              default:
                sDataType = "INT";
                bAllowDBNull = true;
                break;
            }
            break;
          case "TOKEN":
            switch (m_DataBaseType) {
              case DbProvider.SQLServer:
                sDataType = " VARBINARY(MAX)";
                break;
              case DbProvider.Oracle:
                sDataType = " BLOB";
                break;
              default:
                // Off SQL Server and Oracle the TOKEN column uses its MaxLength, e.g. a MaxLength
                // of 512 gives " varchar(512)".
                sDataType = " varchar(" + fieldColumn.MaxLength.ToString() + ")";
                break;
            }
            break;
          default:
            // Types other than String, DateTime, Decimal, Double, Int16, Int32 and Int64 get no
            // type text, so FieldSQL writes the column name followed by a single space.
            switch (fieldColumn.DataType.ToString()) {
              case "System.String":
                switch (m_DataBaseType) {
                  case DbProvider.MySql:
                  case DbProvider.SQLServer:
                  case DbProvider.Oracle:
                  case DbProvider.Access:
                    // char is used for one-character columns and for names that contain
                    // _TIMESTAMP, _KEY, _CODE or _TYPE after the first character; e.g. ITEM_CODE
                    // with MaxLength 10 gives " char(10)".
                    if (fieldColumn.MaxLength == 1 || columnName.IndexOf("_TIMESTAMP") > 0 || columnName.IndexOf("_KEY") > 0 || columnName.IndexOf("_CODE") > 0 || columnName.IndexOf("_TYPE") > 0) {
                      sDataType = " char(" + fieldColumn.MaxLength.ToString() + ")";
                    } else if ((fieldColumn.MaxLength <= 255) || columnName.EndsWith("TOKEN", StringComparison.OrdinalIgnoreCase)) {
                      // Longer strings are capped at 255 unless the name ends in TOKEN:
                      // DESCRIPTION with MaxLength 1000 gives " varchar(255)", while ACCESS_TOKEN
                      // with 1000 gives " varchar(1000)".
                      sDataType = " varchar(" + fieldColumn.MaxLength.ToString() + ")";
                    } else {
                      sDataType = " varchar(255)";
                    }
                    break;
                }

                break;
              case "System.DateTime":
                // Unlike most types, this one has no leading space; the space FieldSQL adds still
                // separates it from the name.
                sDataType = (m_DataBaseType == DbProvider.Oracle) ? "DATE" : "datetime";
                break;
              case "System.Decimal":
              case "System.Double":
                switch (m_DataBaseType) {
                  case DbProvider.MySql:
                    sDataType = " decimal(12,2)";
                    break;
                  case DbProvider.SQLServer:
                  case DbProvider.Oracle:
                    sDataType = " numeric(12,2)";
                    break;
                  case DbProvider.Access:
                    sDataType = " Double";
                    break;
                }
                break;
              case "System.Int16":
              case "System.Int32":
                if (m_DataBaseType == DbProvider.MySql) {
                  sDataType = " INT(11)";
                } else if (m_DataBaseType == DbProvider.SQLServer) {
                  sDataType = " INT";
                } else if (m_DataBaseType == DbProvider.Oracle) {
                  sDataType = " NUMBER(9,0)";
                } else if (m_DataBaseType == DbProvider.Access) {
                  sDataType = " INTEGER";
                }
                break;
              case "System.Int64":
                if (m_DataBaseType == DbProvider.MySql) {
                  sDataType = " BIGINT(16)";
                } else if (m_DataBaseType == DbProvider.SQLServer) {
                  sDataType = " BIGINT";
                } else if (m_DataBaseType == DbProvider.Oracle) {
                  sDataType = " NUMBER(16)";
                } else if (m_DataBaseType == DbProvider.Access) {
                  sDataType = " LONG";
                }
                break;
            }
            break;
        }

        // The suffix is left off for an empty type and for the listed text columns, which get
        // neither NULL nor NOT NULL; DMEMO, FAILEDREASON and the binary columns still get one.
        if ((sDataType.Length > 0) && (columnName != "MEMO")
          && columnName != "CTW_PATH_DESC" && columnName != "CACHE_MEMO" && columnName != "SESSION_MEMO"
          && columnName != "AUDIT_DETAILS_MEMO" && columnName != "EVENT_DATA") {
          // Example: a non-nullable Int32 on Oracle gives " NUMBER(9,0) NOT NULL", while a
          // nullable one gives " NUMBER(9,0) NULL " with a trailing space.
          sDataType = sDataType + ((bAllowDBNull) ? " NULL " : " NOT NULL");
        }
      } catch (Exception ex) {
        // On error the whole type is dropped, so no half-built type text reaches the statement.
        System.Diagnostics.Trace.WriteLine(ex);
        sDataType = string.Empty;
      }
      return sDataType;
    }

    /// <summary>
    /// Add a specific field
    /// </summary>
    /// <param name="fieldName"></param>
    /// <param name="fieldType"></param>
    /// <param name="fieldSize"></param>
    /// <param name="fieldAttrib"></param>
    public void AddField(string fieldName, Type fieldType, int fieldSize, FieldAttributes fieldAttrib) {
      try {
        // Flags are tested as bit sets: (a | f) == a holds when every bit of f is already set in
        // a.
        DataColumn newColumn = new DataColumn(fieldName, fieldType) {
          AllowDBNull = ((fieldAttrib | FieldAttributes.cfNull) == fieldAttrib),
          Unique = ((fieldAttrib | FieldAttributes.cfUnique) == fieldAttrib),
          MaxLength = fieldSize
        };

        string sFieldName = newColumn.ColumnName.ToUpper();
        // A field whose name (compared without case) is already in Fields is skipped.
        if (!HasField(sFieldName)) {
          DornenoGlobal.AddFieldToFieldList(ref m_sFieldNames, sFieldName);
          // Fields holds this same object, so the AllowDBNull changes below also apply to the
          // stored column; when the name was a duplicate, they touch only the discarded newColumn.
          Fields.Add(newColumn);
        }

        // eenmaal toegevoegd
        newColumn.AllowDBNull = true;    // bij update moet je standaard toelaten
        // After the reset to nullable, only a primary-key field ends up NOT NULL, so cfNull no
        // longer decides nullability for a stored column. The key name is recorded even when the
        // field itself was a duplicate, and its Contains check uses the original, case-sensitive
        // name.
        if (fieldAttrib != FieldAttributes.cfNothing && ((fieldAttrib | FieldAttributes.cfPrimaryKey) == fieldAttrib)) {
          newColumn.AllowDBNull = false;
          if (!m_PrimaryKey.Contains(fieldName)) {
            m_PrimaryKey.Add(fieldName);
          }
        }
      } catch (Exception ex) {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }   // end addfield

    /// <summary>
    /// Add the fields and primary key of a table in the source database
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="srcDb"></param>
    public void AddFieldsFrom(string tableName, IElsaRio srcDb) {
      try {
        // AddWithKey makes the fill also load primary-key information, which the PrimaryKey loop
        // below depends on.
        srcDb.MissingSchemaAction = MissingSchemaAction.AddWithKey;

        // dummy dataset
        DataSet dSrc = new DataSet("DUMMY");
        // WHERE 1=0 returns no rows, so only the column schema is fetched; tableName is placed
        // into the SQL text exactly as given.
        srcDb.SqlQuery("SELECT * FROM " + tableName + " WHERE 1=0", dSrc, tableName);
        if ((dSrc != null) && (dSrc.Tables.Count > 0)) {
          foreach (DataColumn dSrc_column in dSrc.Tables[0].Columns) {
            string sFieldName = dSrc_column.ColumnName.ToUpper();
            // Columns are compared by name without case, so a column already added by AddField is
            // not appended again.
            if (!HasField(sFieldName)) {
              DornenoGlobal.AddFieldToFieldList(ref m_sFieldNames, sFieldName);
              // The column is stored as is and keeps the source table's type, length and
              // nullability, which SqlDataType later reads.
              Fields.Add(dSrc_column);
            }
          }

          // Key columns are added by their source name; a name already in the list with the same
          // case, including one added through AddField, is skipped.
          foreach (DataColumn dSrc_primKey in dSrc.Tables[0].PrimaryKey)
          {
            if (!m_PrimaryKey.Contains(dSrc_primKey.ColumnName))
            {
              m_PrimaryKey.Add(dSrc_primKey.ColumnName);
            }
          }
        }
      } catch (Exception ex) {
        // Only the message is traced, not the stack trace; columns added before the failure stay
        // in Fields.
        System.Diagnostics.Trace.WriteLine("TableName : " + tableName + " :" + ex.Message);
      }
    }

    /// <summary>
    /// Linear, case-insensitive search of Fields by column name; callers pass upper-cased names,
    /// but the comparison ignores case either way.
    /// </summary>
    private bool HasField(string sFieldName) {
      foreach (DataColumn fieldColumn in Fields) {
        if (String.Compare(fieldColumn.ColumnName, sFieldName, true) == 0) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Add Fields for updatng the schema
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="srcDb"></param>
    /// <param name="trgtDB"></param>
    public void AddFieldsForUpdateSchemaFrom(string tableName, IElsaRio srcDb, IElsaRio trgtDB) {
      try {
        srcDb.MissingSchemaAction = MissingSchemaAction.AddWithKey;

        // dummy dataset
        DataSet dSrc = new DataSet("DUMMY");
        DataSet dTarget = new DataSet("DUMMUTARGET");
        // Both tables are read with no rows, only for their columns; target names are collected
        // upper-cased so the check below matches them without regard to case.
        srcDb.SqlQuery("SELECT * FROM " + tableName + " WHERE 1=0", dSrc, tableName);
        trgtDB.SqlQuery("SELECT * FROM " + tableName + " WHERE 1=0", dTarget, tableName);

        List<string> oTargetFieldsInDb = new List<string>();
        // If the target query yields no table, indexing Tables[0] throws, the catch traces it and
        // no column is added.
        foreach (DataColumn dtarget_column in dTarget.Tables[0].Columns) {
          oTargetFieldsInDb.Add(dtarget_column.ColumnName.ToUpper());
        }

        if ((dSrc != null) && (dSrc.Tables.Count > 0)) {
          foreach (DataColumn dSrc_column in dSrc.Tables[0].Columns) {
            string sFieldName = dSrc_column.ColumnName.ToUpper();
            // Only source columns missing from the target are added, forming the list that
            // ToUpdateSchemaQuery turns into ALTER TABLE ... ADD; unlike AddFieldsFrom, this skips
            // HasField and the field-name list and leaves the primary keys untouched.
            if (!oTargetFieldsInDb.Contains(sFieldName)) {
              Fields.Add(dSrc_column);
            }
          }
        }
      } catch (Exception ex) {
        System.Diagnostics.Trace.WriteLine("TableName : " + tableName + " :" + ex.Message);
      }
    }   // end addfieldsforupdateschemafrom

    /// <summary>
    /// property for tablename
    /// </summary>
    public string TableName
    {
      get { return m_sTableName; }
      set { m_sTableName = value; }
    }
  }   // end of tableinfo
}       // end of namespace
