/*
 * Supplies SQL expressions that take the calendar date and the hour from AUDIT_DATE, written for
 * the dialect of the audit database. The property builds a new dictionary on every read, with the
 * keys "dateFromDateTime" and "hourFromDateTime".
 */
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using System.Collections.Generic;

namespace Dorneno.ML.LogCheck.DORRITIA
{
    class DbmsConverter
    {
        App _app;

        public DbmsConverter(App app)
        {
            _app = app;
        }

        public Dictionary<string, string> DbmsConvert
        {
            get
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // For any provider other than MSSQL, POSTGRES or ORA the dictionary is returned
                // empty, and indexing either key on it throws KeyNotFoundException.
                switch (_app.AuditDataConn.DbType)
                {
                    case DbProvider.MSSQL:
                        dic["dateFromDateTime"] = "CONVERT(DATE, AUDIT_DATE)";
                        dic["hourFromDateTime"] = "DATEPART(HOUR, AUDIT_DATE)";
                        break;
                    case DbProvider.POSTGRES:
                        dic["dateFromDateTime"] = "DATE(AUDIT_DATE)";
                        dic["hourFromDateTime"] = "EXTRACT(HOUR FROM AUDIT_DATE)";
                        break;
                    case DbProvider.ORA:
                        dic["dateFromDateTime"] = "TRUNC(AUDIT_DATE)";
                        dic["hourFromDateTime"] = "EXTRACT(HOUR FROM AUDIT_DATE)";
                        break;
                }
                return dic;
            }
        }
    }
}
