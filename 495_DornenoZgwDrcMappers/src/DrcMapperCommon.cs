using Dorneno.EvdaBex;
using System;
using System.Data;
using System.Linq;

namespace Dorneno.Zgw.Drc.Mappers
{
    /// <summary>
    /// DRC - Documenten Register Component common mapper class
    /// </summary>
    public static class DrcMapperCommon
    {
        /// <summary>
        /// Get Row from result dataset with closest modified date
        /// </summary>
        /// <param name="ds">Data set containg rows of retrieved documents from GetFileVersions class</param>
        /// <param name="searchedRegistrationDate">Searched registration date</param>
        /// <returns>Returns found row with closes modified date; retursn null if ds is null or ds is empty</returns>
        public static DataRow GetVersionFileRowByClosestModifiedDate(this DataSet ds, DateTime searchedRegistrationDate )
        {           
            // A row is only returned when the first table has at least one row; a null set, a set
            // with no tables or an empty first table gives null.
            DataRow targetRow = null;
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRowCollection rows = ds.Tables[0].Rows;
                // The first row seeds the search, so a single-row table always returns that row.
                targetRow = rows[0];
                DateTime tRegDate = DornenoGlobal.ConvertNullToDate(rows[0]["LastModified"]);
                long minDifference = Math.Abs(searchedRegistrationDate.Ticks - tRegDate.Ticks);
                DateTime currentRegistrationDate;
                foreach (DataRow drLastModifiedDate in rows)
                {
                    currentRegistrationDate = DornenoGlobal.ConvertNullToDate(drLastModifiedDate["LastModified"]);
                    long difference = Math.Abs(searchedRegistrationDate.Ticks - currentRegistrationDate.Ticks);
                    // Using <= rather than < means that on a tie the later row in table order
                    // wins. For example, with a search time of 12:00 and rows at 11:00 and 13:00,
                    // the 13:00 row is returned.
                    if ( difference <= minDifference)
                    {
                        minDifference = difference; // save difference
                        targetRow = drLastModifiedDate; // save row
                    }
                }
            }
            return targetRow;
        }
    }
}
