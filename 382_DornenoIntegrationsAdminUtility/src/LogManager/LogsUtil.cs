/*
 * Runs a caller-supplied SELECT statement against the application log database and maps each row
 * to a LogData object. The database context is built from ConnectionStringProvider on first use
 * and kept in a static field shared by all callers. Result rows must have the columns Date, Level,
 * Logger, Message and Source.
 */
using Dorneno.Integrations.Admin.Dtos.LogManagement;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DataLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Dorneno.Integrations.Admin.Utility.LogManager
{
    public class LogsUtil
    {
        static IDBContext dbContext;

        /// <summary>
        /// The connection string is read again on each access, but it is used only when the context
        /// is first created.
        /// </summary>
        static string SQLiteConnectionString
        {
            get
            {
                string SQLiteConnectionString = ConnectionStringProvider.GetApplicationLogConnectionString();
                return SQLiteConnectionString;
            }
        }

        static IDBContext DBContext
        {
            get
            {
                // After the first call the same context is reused, so a later change to the
                // connection string has no effect.
                if (dbContext == null)
                {
                    dbContext = DBContextFactory.GetDbContext(SQLiteConnectionString);
                }
                return dbContext;
            }
        }
        public static List<LogData> GetLogs(string query)
        {
            try
            {
                DataTable dtTemp = DBContext.ExecuteSelectQuery(query);
                return FillLogs(dtTemp);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static List<LogData> FillLogs(DataTable dtTemp)
        {
            List<LogData> TempLogs = new List<LogData>();
            // Field<DateTime> throws if Date is DBNull, while the string columns simply map DBNull
            // to null.
            var Temp = dtTemp.AsEnumerable().Select(r => new LogData
            {
                Date = r.Field<DateTime>("Date"),
                Level = r.Field<string>("Level"),
                Logger = r.Field<string>("Logger"),
                Message = r.Field<string>("Message"),
                Source = r.Field<string>("Source"),
            });


            TempLogs = Temp.ToList();
            return TempLogs;
        }
    }
}
