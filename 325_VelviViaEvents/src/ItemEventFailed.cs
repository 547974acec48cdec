/*
 * Reads and writes failed item events kept in the ITEMEVENTFAILED table. The scalar columns come
 * from a cached row fetched by ItemEventKey through ItemEventDataRow. The two large text columns,
 * EVENT_DATA and FAILEDREASON, are not in that row: their properties fetch them separately on
 * demand. Insert adds a row under a freshly generated key, points the instance at that key, and
 * then writes both text columns. Insert and Delete trace any exception and return false instead of
 * throwing.
 */
namespace VelviVia.Events
{
    #region Using directives

    using Dorneno.EvdaBex;
    using System;
    using System.Data;
    using System.Diagnostics;

    #endregion

    public class ItemEventFailed : ItemEvent
    {
        #region Private members

        /// <summary>
        /// Cached result of the key lookup. It is reset to null when the key changes so that the
        /// next read fetches the new row.
        /// </summary>
        private DataRow m_drItemEventFailed;
        private string m_sFailedReason = string.Empty;

        #endregion

        /// <summary>
        /// Gets or sets the reason for the failed event
        /// </summary>
        public string FailedReason
        {
            get
            {
                // An empty reason counts as not yet loaded, so a reason that really is empty is
                // fetched again on every get.
                if (string.IsNullOrEmpty(m_sFailedReason))
                {
                    m_sFailedReason = DornenoApp.DataConn.GetBlobColumn("ITEMEVENTFAILED", "ITEMEVENT_KEY", ItemEventKey, "FAILEDREASON");
                }

                return m_sFailedReason;
            }
            set
            {
                m_sFailedReason = value;
            }
        }

        public override string EventData
        {
            get
            {
                // The base value is filled only when empty. A value assigned before Insert is
                // therefore kept and is not overwritten from the database.
                if (string.IsNullOrEmpty(base.EventData))
                {
                    base.EventData = DornenoApp.DataConn.GetBlobColumn("ITEMEVENTFAILED", "ITEMEVENT_KEY", ItemEventKey, "EVENT_DATA");
                }

                return base.EventData;
            }
            set
            {
                base.EventData = value;
            }
        }

        /// <summary>
        /// With no key, the instance describes a new event that Insert will store.
        /// </summary>
        public ItemEventFailed(Dorneno.DornenoApp.App oApp)
            : base(oApp)
        {
        }

        /// <summary>
        /// With a key, the instance reads an existing row lazily by that key.
        /// </summary>
        public ItemEventFailed(Dorneno.DornenoApp.App oApp, string sItemEventKey)
            : base(oApp, sItemEventKey)
        {
        }

        #region Method overrides

        public override bool Insert()
        {
            bool result = false;

            try
            {
                // A new key is generated here and becomes this instance's ItemEventKey once the
                // row is inserted; the blob updates below use this local key.
                string sItemEventKey = DornenoGlobal.DornenoGetUID();
                string sSql = "INSERT INTO ITEMEVENTFAILED(ITEMEVENT_KEY, EVENTTYPE_KEY, APPLICATION_KEY, USER_NAME, ITEMTYPE_KEY, ITEM_KEY,EVENT_TIMESTAMP) VALUES (" +
                    DornenoApp.DataConn.SqlEncode(sItemEventKey) + ", " +
                    DornenoApp.DataConn.SqlEncode(Type) + ", " +
                    DornenoApp.DataConn.SqlEncode(SourceApplication) + ", " +
                    DornenoApp.DataConn.SqlEncode(UserName) + ", " +
                    DornenoApp.DataConn.SqlEncode(ItemType) + ", " +
                    DornenoApp.DataConn.SqlEncode(ItemKey) + ", " +
                    DornenoApp.DataConn.SqlEncode(EventTimeStamp) + ")";

                // Both text columns are written only after the insert reports at least one
                // affected row. If either update throws, result is already true, so Insert still
                // returns true.
                if (DornenoApp.DataConn.SqlExec(sSql) > 0)
                {
                    result = true;

                    // Reading EventData while the old key is still set means any lazy load still
                    // queries by the previous key, not the new one that has no data yet.
                    string sEventData = EventData;

                    ItemEventKey = sItemEventKey;
                    // Drops the row cached for the old key, so ItemEventDataRow reloads using the
                    // new key.
                    m_drItemEventFailed = null;

                    // Store event data
                    DornenoApp.DataConn.UpdateBlobColumn(
                        "ITEMEVENTFAILED",
                        "ITEMEVENT_KEY",
                        sItemEventKey,
                        sEventData,
                        "EVENT_DATA");

                    // Store event failed reason
                    DornenoApp.DataConn.UpdateBlobColumn(
                        "ITEMEVENTFAILED",
                        "ITEMEVENT_KEY",
                        sItemEventKey,
                        m_sFailedReason,
                        "FAILEDREASON");
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return result;
        }

        public override bool Delete()
        {
            bool result = false;

            try
            {
                string sSql = "DELETE FROM ITEMEVENTFAILED WHERE ITEMEVENT_KEY = " + DornenoApp.DataConn.SqlEncode(ItemEventKey);
                // Returns true only when at least one row with the current key was removed.
                result = (DornenoApp.DataConn.SqlExec(sSql) > 0);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return result;
        }

        protected override DataRow ItemEventDataRow
        {
            get
            {
                // If the lookup yields null, the field stays null and the query runs again on the
                // next access.
                if (m_drItemEventFailed == null)
                {
                    InitializeItemEventFailedDataRow();
                }

                return m_drItemEventFailed;
            }
        }

        #endregion

        #region Private methods

        private void InitializeItemEventFailedDataRow()
        {
            // The query leaves out the two large text columns, which the EventData and
            // FailedReason properties load on their own.
            string sSql = "SELECT ITEMEVENT_KEY, " +
                "EVENTTYPE_KEY, " +
                "APPLICATION_KEY, " +
                "USER_NAME, " +
                "ITEMTYPE_KEY, " +
                "ITEM_KEY, " +
                "EVENT_TIMESTAMP " +
                "FROM ITEMEVENTFAILED WHERE ITEMEVENT_KEY = " + DornenoApp.DataConn.SqlEncode(ItemEventKey);

            m_drItemEventFailed = DornenoApp.DataConn.SqlFirstRow(sSql);
        }
        
        #endregion
    }
}
