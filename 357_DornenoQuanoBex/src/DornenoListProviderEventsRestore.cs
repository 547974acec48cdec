/*
 * Lists failed events from ITEMEVENTFAILED for restoring, and returns a single failed event as XML
 * on request. GetData reads the raw events with only the base filter applied.
 * CreateRestoreDataTable then builds a new table with a typed event date and a details text that
 * GetDetails derives from the related item. Because those columns exist only after the query,
 * sorting happens in memory through the DefaultView, using SortField (EVENT_DATE by default) and
 * SortDescending. GetFailedEventByEventKey works on its own, adding the failure reason from a blob
 * column and a date formatted for the user's language.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorneno.EvdaBex;
using System.Data;
using System.Diagnostics;

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// List provided to restore failed events.
    /// </summary>
    public class DornenoListProviderEventsRestore : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            return new FieldInfo[]{
                new FieldInfo("EVENT_DATE", Resources.LoadString("LIST_COLUMNHEADER_RESTORE_EVENTS_DATE"), string.Empty, "EVENT_DATE", 25, 25),
                new FieldInfo("EVENTTYPE_KEY", Resources.LoadString("LIST_COLUMNHEADER_RESTORE_EVENTS_TYPE"), string.Empty, "EVENTTYPE_KEY", 20, 20),
                new FieldInfo("DETAILS", Resources.LoadString("LIST_COLUMNHEADER_RESTORE_EVENTS_DETAILS"), string.Empty, "DETAILS", 60, 60)
            };
        }

        public override DataTable GetData()
        {
            DataTable dtEvents=null;

            try
            {
                //Create query.
                var query = new StringBuilder();
                query.Append("SELECT ITEMEVENT_KEY, EVENTTYPE_KEY, ITEM_KEY, ITEMTYPE_KEY, EVENT_TIMESTAMP FROM ITEMEVENTFAILED");
                // Only the filter is added here; the sort is applied later, on the built table.
                HandleFilter(query);

                //retreive the events.
                var oDS = new DataSet();
                m_App.DataConn.SqlQuery(query.ToString(), oDS, "EVENTS", Dorneno.DornenoApp.Db.Index.ORACLE_49_COLUMN_COUNT);
                // With no failed events, the method returns null rather than an empty table.
                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables["EVENTS"].Rows.Count > 0)
                {
                    //create the datatable for overview.
                    dtEvents = CreateRestoreDataTable(oDS.Tables["EVENTS"]);

                    //Sort the list.
                    if (dtEvents.Rows.Count > 0)
                    {
                        // Example: SortField EVENT_DATE with SortDescending true gives 'EVENT_DATE
                        // DESC'. A sort field that is not one of the built columns throws, and the
                        // catch then returns the unsorted table.
                        dtEvents.DefaultView.Sort = SortField + (SortDescending ? " DESC" : "");
                        // ToTable makes a sorted copy, which replaces the unsorted table.
                        dtEvents = dtEvents.DefaultView.ToTable();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            
            return dtEvents;
        }

        /// <summary>
        /// Creates a datatable with the required information to show the failed events.
        /// </summary>
        /// <param name="dtFailedEvents">The datatable containing the failed events</param>
        /// <returns>A DataTable ready to render in the overview</returns>
        private DataTable CreateRestoreDataTable(DataTable dtFailedEvents)
        {
            // The schema is created outside the try, so if copying fails partway the caller still
            // gets the table with the rows added so far.
            var dtEvents = CreateEventsDataTableSchema();
            try
            {
                foreach (DataRow item in dtFailedEvents.Rows)
	            {
                    var drEvent = dtEvents.NewRow();

                    //fill the datarow.
                    drEvent["ITEMEVENT_KEY"] = DornenoGlobal.ConvertNullAndTrim(item["ITEMEVENT_KEY"]);
                    // EVENT_TIMESTAMP is converted into the DateTime column, so sorting by
                    // EVENT_DATE compares dates instead of strings.
                    drEvent["EVENT_DATE"] = DornenoGlobal.TimestampToDate(DornenoGlobal.ConvertNullAndTrim(item["EVENT_TIMESTAMP"]));
                    drEvent["EVENTTYPE_KEY"] = DornenoGlobal.ConvertNullAndTrim(item["EVENTTYPE_KEY"]);
                    // GetDetails runs a query for each event's item, so the cost grows with the
                    // number of failed events.
                    drEvent["DETAILS"] = GetDetails(DornenoGlobal.ConvertNullAndTrim(item["ITEM_KEY"]), DornenoGlobal.ConvertNullAndTrim(item["ITEMTYPE_KEY"]));

                    //Add the datarow to datatable.
                    dtEvents.Rows.Add(drEvent);
	            }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            //Return the result.
            return dtEvents;
        }

        /// <summary>
        /// Creates a DataTable schema with the four needed columns. 
        /// </summary>
        /// <returns>A empty DataTable with four columns.</returns>
        private DataTable CreateEventsDataTableSchema()
        {
            var dtEvents = new DataTable();
            try
            {
                //Add the four needed columns.
                dtEvents.Columns.Add("ITEMEVENT_KEY", Type.GetType("System.String"));
                dtEvents.Columns.Add("EVENT_DATE", Type.GetType("System.DateTime"));
                dtEvents.Columns.Add("EVENTTYPE_KEY", Type.GetType("System.String"));
                dtEvents.Columns.Add("DETAILS", Type.GetType("System.String"));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            //return the table.
            return dtEvents;
        }

        private string GetDetails(string sItemKey, string sItemType)
        {
            string sDetails = string.Empty;
            try
            {
                // The item key is passed through SqlEncode before it goes into the SQL.
                string sQuery = "SELECT IT_SEQUENCE, IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY = " + m_App.DataConn.SqlEncode(sItemKey);
                var dRow = m_App.DataConn.SqlFirstRow(sQuery);
                if (dRow != null)
                {
                    var sParentKey = DornenoGlobal.ConvertNullAndTrim(dRow["IT_PARENT_KEY"]);
                    // The details are the parent item's TEXT1, a slash and the item's sequence;
                    // for example, parent TEXT1 'Plan' and sequence 3 give 'Plan/3'. If the item
                    // is not found, the details stay empty.
                    sDetails = m_App.Item.QueryField("TEXT1", sParentKey) + "/" + DornenoGlobal.ConvertNullAndTrim(dRow["IT_SEQUENCE"]);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sDetails;
        }

        public override string SortField
        {
            get
            {
                // An empty base sort field falls back to EVENT_DATE, which GetData then uses for
                // the in-memory sort.
                m_sSortField = base.SortField;
                if (m_sSortField.Length == 0)
                {
                    m_sSortField = "EVENT_DATE";
                }

                return m_sSortField;
            }
            set
            {
                base.SortField = value;
            }
        }
        /// <summary>
        /// Get the failed events data as xml.
        /// </summary>
        /// <param name="sItemEventKey"></param>
        /// <returns></returns>
        public string GetFailedEventByEventKey(string sItemEventKey)
        {
            var sEvent = string.Empty;
            try
            {
                var sQuery = "SELECT ITEMEVENT_KEY,EVENT_TIMESTAMP,EVENTTYPE_KEY FROM ITEMEVENTFAILED WHERE ITEMEVENT_KEY=" + m_App.DataConn.SqlEncode(sItemEventKey);
                var dsEvent = new DataSet();
                m_App.DataConn.SqlQuery(sQuery, dsEvent, "EVENT");

                if (dsEvent != null && dsEvent.Tables.Count > 0 && dsEvent.Tables[0].Rows.Count > 0)
                {
                    // FAILEDREASON is not part of the SELECT; it is added as a column here and
                    // filled from the blob read below.
                    dsEvent.Tables[0].Columns.Add("FAILEDREASON");

                    var drEVent = dsEvent.Tables[0].Rows[0];
                    // The stored timestamp is replaced with a formatted date string in the user's
                    // language, so the XML carries that text rather than the raw value.
                    drEVent["EVENT_TIMESTAMP"] = DornenoDate.DateFormat(DornenoDate.StringToDate(DornenoGlobal.ConvertNullAndTrim(drEVent["EVENT_TIMESTAMP"])), true, true, m_App.User.Language, false);
                    drEVent["FAILEDREASON"] = m_App.DataConn.GetBlobColumn("ITEMEVENTFAILED", "ITEMEVENT_KEY", sItemEventKey, "FAILEDREASON");
                    
                    // The changes are accepted so the rows have no pending edits when they are
                    // converted.
                    dsEvent.AcceptChanges();

                    // Only the first table is converted; an unknown key or a failure returns an
                    // empty string.
                    sEvent = QuanoBexGlobal.DataTableToXml(dsEvent.Tables[0]);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return sEvent;
        }
    }
}
