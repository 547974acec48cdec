/*
 * Records and checks case numbers in the ProcessedCases table through an injected IDBContext, so a
 * case can be recognised when it arrives again. IsCaseProcessed selects matching rows and
 * SetCaseProcessed inserts the case with a timestamp. Both build SQL text with the value quoted
 * after EscapeSqlValue doubles its single quotes.
 */
using System;
using System.Data;
using System.Linq;
using Dorneno.Integrations.DataLayer;
using log4net;
using System.Reflection;
using System.Data.SqlClient;

namespace Dorneno.Integrations.StUFLVO.Common.SQL
{
    public class DBUtility : IDBUtility
    {
        private readonly IDBContext dbContext;

        public DBUtility(IDBContext context)
        {
            dbContext = context;
            // The context is stored before this check, but the constructor throws on null, so no
            // instance keeps a null context.
            if (dbContext == null)
                throw new ArgumentException("DBContext is not initialized.");
        }

        public bool IsCaseProcessed(string caseId)
        {
            string query = string.Format("select * from ProcessedCases where OLONumber='{0}'", EscapeSqlValue(caseId));
            DataTable dataTable = dbContext.ExecuteSelectQuery(query);
            // A null table is treated the same as no rows, so the case counts as unprocessed.
            return dataTable != null && dataTable.Rows.Count > 0;

        }

        public bool SetCaseProcessed(string caseId)
        {
            bool recordInserted = false;
            try
            {
                // "HH" is the 24-hour clock and "mm" always gives two digits for minutes, so the
                // values sort by time.
                string time = DateTime.Now.ToString("yyyyMMddHHmmss");
                string query = string.Format("insert into ProcessedCases (OLONumber,TimeStamp) values({0},{1});", "'" + EscapeSqlValue(caseId) + "'", "'" + time + "'");
                int result = dbContext.ExecuteNonQuery(query);
                if (result > 0)
                {
                    recordInserted = true;
                }
                logger.DebugFormat("Set case processed is {0}", recordInserted);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return recordInserted;
        }

        /// <summary>
        /// Doubling each single quote keeps the value inside its quoted literal, so a'b becomes
        /// a''b; null stays null, and string.Format then renders it as empty text.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
