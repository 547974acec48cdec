/*
 * Runs a four-step wizard that copies configuration records from a local native database and a
 * local cache database into a cloud SQL Server database, tagging each copied record with an
 * instance id the user types in. The Next and Previous buttons go through ShowCurrentStep, which
 * validates the input and tests all three connections by reading the colours of the test buttons.
 * It runs Verification on entering step 3 and ExecuteQuery on entering step 4. Verification loads
 * the checked local tables, and the cloud rows for the instance id, into form fields and shows
 * their row counts. ExecuteQuery then reads those same fields and inserts the local records that
 * have no cloud match, so step 3 must run before step 4. All work runs on the UI thread, kept
 * responsive by Application.DoEvents, and two flags let the Cancel buttons stop the loops between
 * records.
 */
using Dorneno.Kcs.Configuration.CloudSync.Entities;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Users.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    public partial class frmLocalToCloudSyncTool : Form
    {
        /// <summary>
        /// Cancel flags set by btnCancel_Click and btnCancelVerification_Click. The loops read them
        /// right after Application.DoEvents, because a click is only handled while messages are
        /// pumped on this single UI thread. Each run resets its own flag to false when it starts.
        /// </summary>
        bool cancel;
        bool cancelVerification;
        /// <summary>
        /// Record lists are filled by VerifyingNative and VerifyingCache and read later by the
        /// Update methods during ExecuteQuery. Each local list is paired with a cloud list of the
        /// same table, filtered to the typed instance id. A list stays null if its table was never
        /// reached during verification, and the matching Update method then leaves its result row
        /// at "No record found".
        /// </summary>
        private List<Dorneno.Kcs.Reports.Entities.ReportSchedular> _nativeReportSchedularList;
        private List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncReportSchedular> _cloudReportSchedularList;
        private List<Dorneno.Kcs.Configuration.Entities.TaskMailbox> _nativeTaskMailboxList;
        private List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncTaskMailbox> _cloudTaskMailboxList;

        /// <summary>
        /// The cache table lists follow the same local/cloud pairing. The UserGroup pair holds only
        /// rows whose IsNative is true on both sides.
        /// </summary>
        private List<Dorneno.Kcs.Users.Entities.NativeUserGroupRelationship> _cacheNativeUserGroupRelationshipList;
        private List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncNativeUserGroupRelationship> _cloudNativeUserGroupRelationshipList;
        private List<Dorneno.Kcs.Users.Entities.Role> _cacheRoleList;
        private List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncRole> _cloudRoleList;
        private List<Dorneno.Kcs.Users.Entities.RoleRelationship> _cacheRoleRelationshipList;
        private List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncRoleRelationship> _cloudRoleRelationshipList;
        private List<Dorneno.Kcs.Users.Entities.UserGroup> _cacheUserGroupList;
        private List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncUserGroup> _cloudUserGroupList;

        /// <summary>
        /// One persistence manager per database, built lazily by the properties below on first use
        /// and then reused for the life of the form.
        /// </summary>
        private IPersistenceManager _nativePersistenceManager;
        private IPersistenceManager _cachePersistenceManager;
        private IPersistenceManager _cloudPersistenceManager;

        #region constructor
        /// <summary>
        /// InitializeComponent must run first, because Initialize fills the checked list boxes and
        /// the combo box that it creates.
        /// </summary>
        public frmLocalToCloudSyncTool()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Builds the manager once from the default settings for the selected database type, then
        /// caches it. Later edits to the connection text box or the type combo do not reach it. The
        /// combo text loses its spaces before the lookup, so "SQL Server" becomes "SQLServer" and
        /// "My SQL" becomes "MySQL".
        /// </summary>
        private IPersistenceManager NativePersistenceManager
        {
            get
            {
                if (_nativePersistenceManager == null)
                {
                    System.Collections.Generic.IDictionary<string, string> defaultConnectionString =
                                    Global.GetDefaultConnectionString(cbxDatabaseType.Text.Replace(" ", ""));
                    // Only the connection string entry of the default settings is replaced, with
                    // the text the user typed. All other default settings for the database type
                    // are kept.
                    defaultConnectionString["connection.connection_string"] = txbNativeConnectionString.Text;
                    PersistenceManager persistenceManager = new PersistenceManager(defaultConnectionString);
                    _nativePersistenceManager = persistenceManager;
                }
                return _nativePersistenceManager;
            }
        }

        /// <summary>
        /// Same lazy, build-once pattern as the native manager, using the cache connection text box
        /// and the same selected database type.
        /// </summary>
        private IPersistenceManager CachePersistenceManager
        {
            get
            {
                if (_cachePersistenceManager == null)
                {
                    System.Collections.Generic.IDictionary<string, string> defaultConnectionString =
                            Global.GetDefaultConnectionString(cbxDatabaseType.Text.Replace(" ", ""));
                    defaultConnectionString["connection.connection_string"] = txbCacheConnectionString.Text;
                    _cachePersistenceManager = new PersistenceManager(defaultConnectionString);
                }
                return _cachePersistenceManager;
            }
        }
        /// <summary>
        /// Uses the SqlServer defaults whatever the combo shows. Only the connection string comes
        /// from the cloud text box.
        /// </summary>
        private IPersistenceManager CloudPersistenceManager
        {
            get
            {
                if (_cloudPersistenceManager == null)
                {
                    System.Collections.Generic.IDictionary<string, string> defaultConnectionString =
                            Global.GetDefaultConnectionString("SqlServer");
                    defaultConnectionString["connection.connection_string"] = txbCloudConnectionString.Text;
                    _cloudPersistenceManager = new PersistenceManager(defaultConnectionString);
                }
                return _cloudPersistenceManager;
            }
        }
        #endregion

        #region Database connection

        /// <summary>
        /// Sets the test connection button and checks if a connection is made or not.
        /// </summary>
        /// <param name="sender">The object that is forwarded from the sender.</param>
        /// <param name="e">The event argument that is forwarded from the caller.</param>
        private void btnNativeTestConnection_Click(object sender, EventArgs e)
        {
            TestNativeDatabaseConnection();
        }

        /// <summary>
        /// Reports the outcome only through the button colour: green when InitializeDatabase
        /// returns true, red when it returns false or anything throws. ShowCurrentStep reads these
        /// colours as the test result, so changing them here changes step 2 validation. The combo's
        /// SelectedIndex is cast to DatabaseType by position, so item order in the combo decides
        /// the type, e.g. index 2 (Oracle) becomes the value 2.
        /// </summary>
        private void TestNativeDatabaseConnection()
        {
            try
            {
                DatabaseManager databaseManager = new DatabaseManager(txbNativeConnectionString.Text, (DatabaseType)cbxDatabaseType.SelectedIndex);
                // Resets to the neutral colour before testing, so a green left from an earlier
                // success cannot survive a new test that returns false.
                btnNativeTestConnection.BackColor = System.Drawing.SystemColors.Control;

                if ((databaseManager.InitializeDatabase()))
                {
                    btnNativeTestConnection.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    btnNativeTestConnection.BackColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown while constructing DatabaseManager, is shown
                // to the user and counted as a failed test by the red colour below.
                MessageBox.Show(ex.Message);
                btnNativeTestConnection.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Sets the test connection button and checks if a connection is made or not.
        /// </summary>
        /// <param name="sender">The object that is forwarded from the sender.</param>
        /// <param name="e">The event argument that is forwarded from the caller.</param>
        private void btnCacheTestConnection_Click(object sender, EventArgs e)
        {
            TestCacheDatabaseConnection();
        }

        /// <summary>
        /// Same test as the native one, run against the cache connection string with the same
        /// selected database type.
        /// </summary>
        private void TestCacheDatabaseConnection()
        {
            try
            {
                DatabaseManager databaseManager = new DatabaseManager(txbCacheConnectionString.Text, (DatabaseType)cbxDatabaseType.SelectedIndex);
                btnCacheTestConnection.BackColor = System.Drawing.SystemColors.Control;

                if ((databaseManager.InitializeDatabase()))
                {
                    btnCacheTestConnection.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    btnCacheTestConnection.BackColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                btnCacheTestConnection.BackColor = System.Drawing.Color.Red;
            }
        }

        private void btnCloudTestConnection_Click(object sender, EventArgs e)
        {
            TestCloudDatabaseConnection();
        }

        /// <summary>
        /// Always tests the cloud string as SQL Server, matching how CloudPersistenceManager builds
        /// its settings.
        /// </summary>
        private void TestCloudDatabaseConnection()
        {
            try
            {
                DatabaseManager databaseManager = new DatabaseManager(txbCloudConnectionString.Text, Core.Global.DatabaseType.SqlServer);
                btnCloudTestConnection.BackColor = System.Drawing.SystemColors.Control;

                if ((databaseManager.InitializeDatabase()))
                {
                    btnCloudTestConnection.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    btnCloudTestConnection.BackColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                btnCloudTestConnection.BackColor = System.Drawing.Color.Red;
            }
        }
        /// <summary>
        /// CheckedChanged fires both when Auto becomes checked and when it is cleared by choosing
        /// Manual. Either change overwrites both local connection text boxes with the environment
        /// values. The cloud string and instance id keep what was typed.
        /// </summary>
        private void rbtAuto_CheckedChanged(object sender, EventArgs e)
        {
            txbNativeConnectionString.Text = EnvironmentVariablesManager.NativeConnectionString;
            txbCacheConnectionString.Text = EnvironmentVariablesManager.CacheConnectionString;
        }

        /// <summary>
        /// Applies the Select All box to every item in the native list, e.g. clearing it unchecks
        /// both tables. With an empty list the loop does nothing.
        /// </summary>
        private void cbxNative_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clstNativeList.Items.Count; i++)
            {
                clstNativeList.SetItemCheckState(i, cbxNative.Checked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Same as the native handler, applied to the cache table list.
        /// </summary>
        private void cbxCache_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clstCacheList.Items.Count; i++)
            {
                clstCacheList.SetItemCheckState(i, cbxCache.Checked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
            }
        }
        #endregion

        #region Execution

        /// <summary>
        /// Only raises the flag. The verification loops stop at their next table, once DoEvents has
        /// let this click run.
        /// </summary>
        private void btnCancelVerification_Click(object sender, EventArgs e)
        {
            cancelVerification = true;
            WriteLog("Info", "Cancelled Verification!!!");
        }
        /// <summary>
        /// Clears the comparison list, then compares the checked native tables before the checked
        /// cache tables. A cancel during the native pass also ends the cache pass at its first
        /// item, because the flag stays set; the completion message is still logged. Any exception
        /// stops both passes and is shown and logged. The cancel button is disabled again in every
        /// case, because that line comes after the catch.
        /// </summary>
        private void Verification()
        {
            try
            {
                btnCancelVerification.Enabled = true;
                cancelVerification = false;
                lstCompare.Items.Clear();
                WriteLog("Info", "Started Verification...");
                VerifyingNative();
                VerifyingCache();
                WriteLog("Info", "Completed Verfication...");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                WriteLog("Error", ex.Message);
            }
            btnCancelVerification.Enabled = false;
        }
        /// <summary>
        /// For each checked native table name, loads all local rows and the cloud rows whose
        /// KcsInstanceId equals the typed id. It stores both lists in the form fields for
        /// ExecuteQuery and adds one comparison row. A name with no matching case is skipped
        /// without a message, so the strings added in Initialize must equal these case labels
        /// exactly.
        /// </summary>
        private void VerifyingNative()
        {
            if (clstNativeList.CheckedItems != null && clstNativeList.CheckedItems.Count > 0)
            {
                foreach (var item in clstNativeList.CheckedItems)
                {
                    // Pumps messages before each table, so a Cancel click can set the flag that is
                    // checked on the next line.
                    Application.DoEvents();
                    if (cancelVerification)
                        return;
                    string tableName = item.ToString();
                    switch (tableName)
                    {
                        case "ReportSchedular"://Native
                            {
                                NHibernate.IQuery nativeReportSchedularQuery = NativePersistenceManager.Session.CreateQuery("select ps from Dorneno.Kcs.Reports.Entities.ReportSchedular ps");
                                nativeReportSchedularQuery.SetTimeout(-1);
                                // ToList stores the query result in the field that
                                // UpdateReportSchedular later walks, so step 4 copies what was
                                // read here.
                                _nativeReportSchedularList = nativeReportSchedularQuery.List<Dorneno.Kcs.Reports.Entities.ReportSchedular>().ToList();

                                NHibernate.IQuery cloudReportSchedularQuery = CloudPersistenceManager.Session.CreateQuery("select ps from Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncReportSchedular ps where ps.KcsInstanceId=:KcsInstanceId");
                                // The instance id is passed as a bound query parameter, taken as
                                // the raw text box value.
                                cloudReportSchedularQuery.SetParameter("KcsInstanceId", txbKcsInstanceId.Text);
                                cloudReportSchedularQuery.SetTimeout(-1);
                                _cloudReportSchedularList = cloudReportSchedularQuery.List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncReportSchedular>().ToList();
                                // The status depends only on the two counts, e.g. 5 local and 5
                                // cloud rows show "Correct" whatever their ids are.
                                AddNewRecord(tableName, _nativeReportSchedularList.Count, _cloudReportSchedularList.Count);
                                break;
                            }
                        case "TaskMailbox"://Native
                            {
                                NHibernate.IQuery nativeTaskMailboxQuery = NativePersistenceManager.Session.CreateQuery("select tm from Dorneno.Kcs.Configuration.Entities.TaskMailbox tm");
                                nativeTaskMailboxQuery.SetTimeout(-1);
                                _nativeTaskMailboxList = nativeTaskMailboxQuery.List<Dorneno.Kcs.Configuration.Entities.TaskMailbox>().ToList();

                                NHibernate.IQuery cloudTaskMailboxQuery = CloudPersistenceManager.Session.CreateQuery("select tm from Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncTaskMailbox tm where tm.KcsInstanceId=:KcsInstanceId");
                                cloudTaskMailboxQuery.SetParameter("KcsInstanceId", txbKcsInstanceId.Text);
                                cloudTaskMailboxQuery.SetTimeout(-1);
                                _cloudTaskMailboxList = cloudTaskMailboxQuery.List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncTaskMailbox>().ToList();
                                AddNewRecord(tableName, _nativeTaskMailboxList.Count, _cloudTaskMailboxList.Count);
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as VerifyingNative for the cache tables. It reads local rows through
        /// CachePersistenceManager and again filters the cloud queries on the instance id.
        /// </summary>
        private void VerifyingCache()
        {
            if (clstCacheList.CheckedItems != null && clstCacheList.CheckedItems.Count > 0)
            {
                foreach (var item in clstCacheList.CheckedItems)
                {
                    Application.DoEvents();
                    if (cancelVerification)
                        return;

                    string tableName = item.ToString();
                    switch (tableName)
                    {
                        #region NativeUserGroupRelationship
                        case "NativeUserGroupRelationship":
                            {
                                NHibernate.IQuery cacheNativeUserGroupRelationshipQuery = CachePersistenceManager.Session.CreateQuery("select nugr from Dorneno.Kcs.Users.Entities.NativeUserGroupRelationship nugr");
                                cacheNativeUserGroupRelationshipQuery.SetTimeout(-1);
                                _cacheNativeUserGroupRelationshipList = cacheNativeUserGroupRelationshipQuery.List<Dorneno.Kcs.Users.Entities.NativeUserGroupRelationship>().ToList();

                                NHibernate.IQuery cloudNativeUserGroupRelationshipQuery = CloudPersistenceManager.Session.CreateQuery("select nugr from Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncNativeUserGroupRelationship nugr where nugr.KcsInstanceId=:KcsInstanceId");
                                cloudNativeUserGroupRelationshipQuery.SetParameter("KcsInstanceId", txbKcsInstanceId.Text);
                                cloudNativeUserGroupRelationshipQuery.SetTimeout(-1);
                                _cloudNativeUserGroupRelationshipList = cloudNativeUserGroupRelationshipQuery.List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncNativeUserGroupRelationship>().ToList();
                                AddNewRecord(tableName, _cacheNativeUserGroupRelationshipList.Count, _cloudNativeUserGroupRelationshipList.Count);
                                break;
                            }
                        #endregion NativeUserGroupRelationship
                        #region Role
                        case "Role":
                            {
                                NHibernate.IQuery cacheRoleQuery = CachePersistenceManager.Session.CreateQuery("select r from Dorneno.Kcs.Users.Entities.Role r");
                                cacheRoleQuery.SetTimeout(-1);
                                _cacheRoleList = cacheRoleQuery.List<Dorneno.Kcs.Users.Entities.Role>().ToList();

                                NHibernate.IQuery cloudRoleQuery = CloudPersistenceManager.Session.CreateQuery("select r from Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncRole r where r.KcsInstanceId=:KcsInstanceId");
                                cloudRoleQuery.SetParameter("KcsInstanceId", txbKcsInstanceId.Text);
                                cloudRoleQuery.SetTimeout(-1);
                                _cloudRoleList = cloudRoleQuery.List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncRole>().ToList();
                                AddNewRecord(tableName, _cacheRoleList.Count, _cloudRoleList.Count);
                                break;
                            }
                        #endregion Role
                        #region RoleRelationship
                        case "RoleRelationship":
                            {
                                NHibernate.IQuery cacheRoleRelationshipQuery = CachePersistenceManager.Session.CreateQuery("select rr from Dorneno.Kcs.Users.Entities.RoleRelationship rr");
                                cacheRoleRelationshipQuery.SetTimeout(-1);
                                _cacheRoleRelationshipList = cacheRoleRelationshipQuery.List<Dorneno.Kcs.Users.Entities.RoleRelationship>().ToList();

                                NHibernate.IQuery cloudRoleRelationshipQuery = CloudPersistenceManager.Session.CreateQuery("select rr from Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncRoleRelationship rr where rr.KcsInstanceId=:KcsInstanceId");
                                cloudRoleRelationshipQuery.SetParameter("KcsInstanceId", txbKcsInstanceId.Text);
                                cloudRoleRelationshipQuery.SetTimeout(-1);
                                _cloudRoleRelationshipList = cloudRoleRelationshipQuery.List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncRoleRelationship>().ToList();
                                AddNewRecord(tableName, _cacheRoleRelationshipList.Count, _cloudRoleRelationshipList.Count);
                                break;
                            }
                        #endregion RoleRelationship
                        #region UserGroup
                        case "UserGroup":
                            {
                                // UserGroup is limited to rows with IsNative true, on the cache
                                // side here and the cloud side below. Non-native groups are
                                // neither counted nor copied later.
                                NHibernate.IQuery cacheUserGroupQuery = CachePersistenceManager.Session.CreateQuery("select ug from Dorneno.Kcs.Users.Entities.UserGroup ug where ug.IsNative=:IsNative");
                                cacheUserGroupQuery.SetParameter("IsNative", true);
                                cacheUserGroupQuery.SetTimeout(-1);
                                _cacheUserGroupList = cacheUserGroupQuery.List<Dorneno.Kcs.Users.Entities.UserGroup>().ToList();

                                NHibernate.IQuery cloudUserGroupQuery = CloudPersistenceManager.Session.CreateQuery("select ug from Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncUserGroup ug where ug.KcsInstanceId=:KcsInstanceId and ug.IsNative=:IsNative");
                                cloudUserGroupQuery.SetParameter("KcsInstanceId", txbKcsInstanceId.Text);
                                cloudUserGroupQuery.SetParameter("IsNative", true);
                                cloudUserGroupQuery.SetTimeout(-1);
                                _cloudUserGroupList = cloudUserGroupQuery.List<Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncUserGroup>().ToList();
                                AddNewRecord(tableName, _cacheUserGroupList.Count, _cloudUserGroupList.Count);
                                break;
                            }
                            #endregion UserGroup
                    }


                }
            }
        }

        /// <summary>
        /// Adds one row with the table name and both counts as text, in the order of the Table,
        /// Local, Cloud and Status columns. Status is "Correct" only when the counts are equal: 12
        /// and 12 give "Correct", 12 and 10 give "Not Correct".
        /// </summary>
        private void AddNewRecord(string table, int nativeCount, int cloudCloud)
        {
            ListViewItem lstItem = lstCompare.Items.Add(table);
            lstItem.SubItems.Add(nativeCount.ToString());
            lstItem.SubItems.Add(cloudCloud.ToString());
            lstItem.SubItems.Add(cloudCloud == nativeCount ? "Correct" : "Not Correct");
        }
        /// <summary>
        /// Close is visible only in step 4 and is enabled once ExecuteQuery has finished.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sets the flag read by the Update loops. The record in progress finishes first, and the
        /// loop returns at its next record.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            cancel = true;
            WriteLog("Info", "Cancelled operation!!!");
        }


        /// <summary>
        /// Copies the checked native tables, then the checked cache tables, to the cloud. It uses
        /// the lists loaded by the last verification rather than reading the databases again. Each
        /// Update method catches its own errors, so failed is set only by an exception outside
        /// them. Cancel and failure both end with the "did not complete" message in lblStepInfo.
        /// </summary>
        private void ExecuteQuery()
        {
            bool failed = false;
            try
            {
                // Close stays disabled and Cancel enabled while copying. Both are restored after
                // the catch, so they end the same way on success, cancel and failure.
                btnCancel.Enabled = true;
                btnClose.Enabled = false;
                cancel = false;
                // Clearing the log box drops the verification messages, so an export made after
                // this step holds only the copy run.
                txbFullLogs.Text = "";
                lstResult.Items.Clear();
                WriteLog("Info", "Started...");
                // After a cancel, each remaining checked table that has records still adds its
                // result row and start log line. It then returns at its first record, because
                // cancel stays true.
                if (clstNativeList.CheckedItems != null && clstNativeList.CheckedItems.Count > 0)
                {
                    foreach (var item in clstNativeList.CheckedItems)
                    {
                        string tableName = item.ToString();
                        switch (tableName)
                        {
                            case "ReportSchedular"://Native
                                {
                                    UpdateReportSchedular();
                                    break;
                                }
                            case "TaskMailbox"://Native
                                {
                                    UpdateTaskMailbox();
                                    break;
                                }
                        }
                    }
                }
                if (clstCacheList.CheckedItems != null && clstCacheList.CheckedItems.Count > 0)
                {
                    foreach (var item in clstCacheList.CheckedItems)
                    {
                        string tableName = item.ToString();
                        switch (tableName)
                        {
                            #region NativeUserGroupRelationship
                            case "NativeUserGroupRelationship":
                                {
                                    UpdateNativeUserGroupRelationship();
                                    break;
                                }
                            #endregion NativeUserGroupRelationship
                            #region Role
                            case "Role":
                                {
                                    UpdateRole();
                                    break;
                                }
                            #endregion Role
                            #region RoleRelationship
                            case "RoleRelationship":
                                {
                                    UpdateRoleRelationship();
                                    break;
                                }
                            #endregion RoleRelationship
                            #region UserGroup
                            case "UserGroup":
                                {
                                    UpdateUserGroup();
                                    break;
                                }
                                #endregion UserGroup
                        }
                    }
                }
                WriteLog("Info", "Completed...");
            }
            catch (Exception ex)
            {
                failed = true;
                MessageBox.Show(ex.Message);
                WriteLog("Error", ex.Message);
            }
            // A run where Cancel was pressed shows "Conversion did not complete." even if earlier
            // tables were copied in full.
            lblStepInfo.Text = (cancel || failed) ? "Conversion did not complete." : "Conversion is completed successfully!";
            btnClose.Enabled = true;
            btnCancel.Enabled = false;
        }

        #region ReportSchedular
        /// <summary>
        /// Inserts into the cloud each local ReportSchedular whose Id has no match in the cloud
        /// list loaded at verification. Records already present are only logged, never changed.
        /// Progress goes to one lstResult row: the first sub-item shows "n out of total" and the
        /// second the number of inserts. Returning on cancel leaves the method from inside the try,
        /// which skips the completion log line at the end.
        /// </summary>
        private void UpdateReportSchedular()
        {
            try
            {
                WriteLog("Info", "Started updating ReportSchedular");

                // These placeholder values stay visible when the list is empty, or null because
                // verification was cancelled before this table was loaded.
                ListViewItem lstItem = lstResult.Items.Add("Updating ReportSchedular");
                lstItem.SubItems.Add("No record found");
                lstItem.SubItems.Add("0");

                string tableName = "ReportSchedular";
                if (_nativeReportSchedularList != null && _nativeReportSchedularList.Any())
                {
                    // currentCount is the 1-based position shown to the user. With 3 records the
                    // progress reads "1 out of 3", then "2 out of 3", then "3 out of 3".
                    int currentCount = 1;
                    int newRecordCount = 0;
                    int totalCount = _nativeReportSchedularList.Count;
                    foreach (Dorneno.Kcs.Reports.Entities.ReportSchedular nativeReportSchedular in _nativeReportSchedularList)
                    {
                        Application.DoEvents();
                        if (cancel)
                            return;
                        // Linear search of the in-memory cloud list, matching on Id only. The list
                        // is not changed after a save, so it reflects the cloud rows as read at
                        // verification time.
                        Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncReportSchedular cloudReportSchedular = _cloudReportSchedularList.FirstOrDefault(r => r.Id == nativeReportSchedular.Id);
                        if (cloudReportSchedular == null)
                        {
                            WriteLog("Info", string.Format("Adding new record to {0}:{1}", tableName, nativeReportSchedular.Id));
                            // The From factory builds the cloud entity from the local one and the
                            // instance id text. The save goes through the cloud session.
                            cloudReportSchedular = Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncReportSchedular.From(nativeReportSchedular, txbKcsInstanceId.Text);
                            CloudPersistenceManager.Save(cloudReportSchedular);
                            newRecordCount++;
                        }
                        else
                        {
                            WriteLog("Info", string.Format("Already existing in {0}:{1}", tableName, nativeReportSchedular.Id));
                        }
                        lstItem.SubItems[1].Text = (string.Format("{0} out of {1}", currentCount, totalCount));
                        lstItem.SubItems[2].Text = (newRecordCount.ToString());
                        currentCount++;
                        // Pumps messages again after the progress texts change, so the row can
                        // repaint and Cancel stays clickable, then sleeps 1 ms before the next
                        // record.
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops this table only. It is shown and logged, and ExecuteQuery
                // moves on to the next checked table.
                MessageBox.Show(ex.Message);
                WriteLog("Error", ex.Message);
            }
            WriteLog("Info", "Completed updating ReportSchedular");
        }
        #endregion ReportSchedular
        #region TaskMailbox
        /// <summary>
        /// Same insert-if-missing pass as UpdateReportSchedular, applied to TaskMailbox and
        /// matching local and cloud rows by Id.
        /// </summary>
        private void UpdateTaskMailbox()
        {
            try
            {
                WriteLog("Info", "Started updating TaskMailbox");

                ListViewItem lstItem = lstResult.Items.Add("Updating TaskMailbox");
                lstItem.SubItems.Add("No record found");
                lstItem.SubItems.Add("0");

                string tableName = "TaskMailbox";
                if (_nativeTaskMailboxList != null && _nativeTaskMailboxList.Any())
                {
                    int currentCount = 1;
                    int newRecordCount = 0;
                    int totalCount = _nativeTaskMailboxList.Count;
                    foreach (Dorneno.Kcs.Configuration.Entities.TaskMailbox nativeTaskMailbox in _nativeTaskMailboxList)
                    {
                        Application.DoEvents();
                        if (cancel)
                            return;
                        Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncTaskMailbox cloudTaskMailbox = _cloudTaskMailboxList.FirstOrDefault(r => r.Id == nativeTaskMailbox.Id);
                        if (cloudTaskMailbox == null)
                        {
                            WriteLog("Info", string.Format("Adding new record to {0}:{1}", tableName, nativeTaskMailbox.Id));
                            cloudTaskMailbox = Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncTaskMailbox.From(nativeTaskMailbox, txbKcsInstanceId.Text);
                            CloudPersistenceManager.Save(cloudTaskMailbox);
                            newRecordCount++;
                        }
                        else
                        {
                            WriteLog("Info", string.Format("Already existing in {0}:{1}", tableName, nativeTaskMailbox.Id));
                        }
                        lstItem.SubItems[1].Text = (string.Format("{0} out of {1}", currentCount, totalCount));
                        lstItem.SubItems[2].Text = (newRecordCount.ToString());
                        currentCount++;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                WriteLog("Error", ex.Message);
            }
            WriteLog("Info", "Completed updating TaskMailbox");
        }
        #endregion TaskMailbox

        #region
        /// <summary>
        /// Same insert-if-missing pass for NativeUserGroupRelationship. A cloud row counts as
        /// present only when its Id equals the local NativeUserGroupId and its UserId and
        /// UserGroupId both equal the local values. The log lines print the local Id.
        /// </summary>
        private void UpdateNativeUserGroupRelationship()
        {
            try
            {
                WriteLog("Info", "Started updating NativeUserGroupRelationship");

                ListViewItem lstItem = lstResult.Items.Add("Updating NativeUserGroupRelationship");
                lstItem.SubItems.Add("No record found");
                lstItem.SubItems.Add("0");

                string tableName = "NativeUserGroupRelationship";
                if (_cacheNativeUserGroupRelationshipList != null && _cacheNativeUserGroupRelationshipList.Any())
                {
                    int currentCount = 1;
                    int newRecordCount = 0;
                    int totalCount = _cacheNativeUserGroupRelationshipList.Count;
                    foreach (Dorneno.Kcs.Users.Entities.NativeUserGroupRelationship cacheNativeUserGroupRelationship in _cacheNativeUserGroupRelationshipList)
                    {
                        Application.DoEvents();
                        if (cancel)
                            return;
                        Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncNativeUserGroupRelationship cloudNativeUserGroupRelationship = _cloudNativeUserGroupRelationshipList.FirstOrDefault(
                            r => r.Id == cacheNativeUserGroupRelationship.NativeUserGroupId && r.UserId == cacheNativeUserGroupRelationship.UserId && r.UserGroupId == cacheNativeUserGroupRelationship.UserGroupId);
                        if (cloudNativeUserGroupRelationship == null)
                        {
                            WriteLog("Info", string.Format("Adding new record to {0}:{1}", tableName, cacheNativeUserGroupRelationship.Id));
                            cloudNativeUserGroupRelationship = Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncNativeUserGroupRelationship.From(cacheNativeUserGroupRelationship, txbKcsInstanceId.Text);
                            CloudPersistenceManager.Save(cloudNativeUserGroupRelationship);
                            newRecordCount++;
                        }
                        else
                        {
                            WriteLog("Info", string.Format("Already existing in {0}:{1}", tableName, cacheNativeUserGroupRelationship.Id));
                        }
                        lstItem.SubItems[1].Text = (string.Format("{0} out of {1}", currentCount, totalCount));
                        lstItem.SubItems[2].Text = (newRecordCount.ToString());
                        currentCount++;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                WriteLog("Error", ex.Message);
            }
            WriteLog("Info", "Completed updating NativeUserGroupRelationship");
        }
        /// <summary>
        /// Same insert-if-missing pass for Role, matching cloud and cache rows by Id.
        /// </summary>
        private void UpdateRole()
        {
            try
            {
                WriteLog("Info", "Started updating Role");

                ListViewItem lstItem = lstResult.Items.Add("Updating Role");
                lstItem.SubItems.Add("No record found");
                lstItem.SubItems.Add("0");

                string tableName = "Role";
                if (_cacheRoleList != null && _cacheRoleList.Any())
                {
                    int currentCount = 1;
                    int newRecordCount = 0;
                    int totalCount = _cacheRoleList.Count;
                    foreach (Dorneno.Kcs.Users.Entities.Role cacheRole in _cacheRoleList)
                    {
                        Application.DoEvents();
                        if (cancel)
                            return;
                        Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncRole cloudRole = _cloudRoleList.FirstOrDefault(r => r.Id == cacheRole.Id);
                        if (cloudRole == null)
                        {
                            WriteLog("Info", string.Format("Adding new record to {0}:{1}", tableName, cacheRole.Id));
                            cloudRole = Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncRole.From(cacheRole, txbKcsInstanceId.Text);
                            CloudPersistenceManager.Save(cloudRole);
                            newRecordCount++;
                        }
                        else
                        {
                            WriteLog("Info", string.Format("Already existing in {0}:{1}", tableName, cacheRole.Id));
                        }
                        lstItem.SubItems[1].Text = (string.Format("{0} out of {1}", currentCount, totalCount));
                        lstItem.SubItems[2].Text = (newRecordCount.ToString());
                        currentCount++;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                WriteLog("Error", ex.Message);
            }
            WriteLog("Info", "Completed updating Role");
        }
        /// <summary>
        /// Same insert-if-missing pass for RoleRelationship. A cloud match needs its Id equal to
        /// the local RoleId and its UserId and UserGroupId equal to the local values. The log lines
        /// print the local Id.
        /// </summary>
        private void UpdateRoleRelationship()
        {
            try
            {
                WriteLog("Info", "Started updating RoleRelationship");

                ListViewItem lstItem = lstResult.Items.Add("Updating RoleRelationship");
                lstItem.SubItems.Add("No record found");
                lstItem.SubItems.Add("0");

                string tableName = "RoleRelationship";
                if (_cacheRoleRelationshipList != null && _cacheRoleRelationshipList.Any())
                {
                    int currentCount = 1;
                    int newRecordCount = 0;
                    int totalCount = _cacheRoleRelationshipList.Count;
                    foreach (Dorneno.Kcs.Users.Entities.RoleRelationship cacheRoleRelationship in _cacheRoleRelationshipList)
                    {
                        Application.DoEvents();
                        if (cancel)
                            return;
                        Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncRoleRelationship cloudRoleRelationship = _cloudRoleRelationshipList.FirstOrDefault(
                            r => r.Id == cacheRoleRelationship.RoleId && r.UserId == cacheRoleRelationship.UserId && r.UserGroupId == cacheRoleRelationship.UserGroupId);
                        if (cloudRoleRelationship == null)
                        {
                            WriteLog("Info", string.Format("Adding new record to {0}:{1}", tableName, cacheRoleRelationship.Id));
                            cloudRoleRelationship = Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncRoleRelationship.From(cacheRoleRelationship, txbKcsInstanceId.Text);
                            CloudPersistenceManager.Save(cloudRoleRelationship);
                            newRecordCount++;
                        }
                        else
                        {
                            WriteLog("Info", string.Format("Already existing in {0}:{1}", tableName, cacheRoleRelationship.Id));
                        }
                        lstItem.SubItems[1].Text = (string.Format("{0} out of {1}", currentCount, totalCount));
                        lstItem.SubItems[2].Text = (newRecordCount.ToString());
                        currentCount++;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                WriteLog("Error", ex.Message);
            }
            WriteLog("Info", "Completed updating RoleRelationship");
        }
        /// <summary>
        /// Same insert-if-missing pass for UserGroup, matched by Id. The lists hold only IsNative
        /// groups, as filtered in VerifyingCache.
        /// </summary>
        private void UpdateUserGroup()
        {
            try
            {
                WriteLog("Info", "Started updating UserGroup");

                ListViewItem lstItem = lstResult.Items.Add("Updating UserGroup");
                lstItem.SubItems.Add("No record found");
                lstItem.SubItems.Add("0");

                string tableName = "UserGroup";
                if (_cacheUserGroupList != null && _cacheUserGroupList.Any())
                {
                    int currentCount = 1;
                    int newRecordCount = 0;
                    int totalCount = _cacheUserGroupList.Count;
                    foreach (Dorneno.Kcs.Users.Entities.UserGroup cacheUserGroup in _cacheUserGroupList)
                    {
                        Application.DoEvents();
                        if (cancel)
                            return;
                        Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncUserGroup cloudUserGroup = _cloudUserGroupList.FirstOrDefault(r => r.Id == cacheUserGroup.Id);
                        if (cloudUserGroup == null)
                        {
                            WriteLog("Info", string.Format("Adding new record to {0}:{1}", tableName, cacheUserGroup.Id));
                            cloudUserGroup = Dorneno.Kcs.Configuration.CloudSync.Entities.CloudSyncUserGroup.From(cacheUserGroup, txbKcsInstanceId.Text);
                            CloudPersistenceManager.Save(cloudUserGroup);
                            newRecordCount++;
                        }
                        else
                        {
                            WriteLog("Info", string.Format("Already existing in {0}:{1}", tableName, cacheUserGroup.Id));
                        }
                        lstItem.SubItems[1].Text = (string.Format("{0} out of {1}", currentCount, totalCount));
                        lstItem.SubItems[2].Text = (newRecordCount.ToString());
                        currentCount++;
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                WriteLog("Error", ex.Message);
            }
            WriteLog("Info", "Completed updating UserGroup");
        }
        #endregion
        /// <summary>
        /// Appends one entry to the log box, prefixed by the upper-cased type and a colon: ("Info",
        /// "Started...") adds "INFO:Started...". The newline is written before each entry, so the
        /// text starts with an empty line.
        /// </summary>
        private void WriteLog(string logType, string logInfo, bool isSuccess = true)
        {
            txbFullLogs.Text += Environment.NewLine + logType.ToUpperInvariant() + ":" + logInfo;
        }
        #endregion

        #region Navigation buttons
        /// <summary>
        /// Current wizard step, from 1 to 4. The tab shown is currentStep - 1, because tab indexes
        /// start at 0; step 3 selects tab index 2.
        /// </summary>
        private int currentStep = 1;

        /// <summary>
        /// Moves forward first and rolls back if ShowCurrentStep refuses. For example, at step 2
        /// with no table checked, Next raises the step to 3, validation fails, and it returns to 2.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            currentStep++;

            if (!ShowCurrentStep(true))
            {
                currentStep--;
            }
        }

        /// <summary>
        /// Same rollback pattern going back. ShowCurrentStep skips its input checks when isNext is
        /// false.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            currentStep--;

            if (!ShowCurrentStep(false))
            {
                currentStep++;
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Adds the table names, all checked to agree with the Select All boxes that start checked
        /// in the designer. The names must equal the case labels in the verify and execute
        /// switches, or the table is ignored. Index 0 selects the first database type as the
        /// default.
        /// </summary>
        private void Initialize()
        {
            clstNativeList.Items.Add("ReportSchedular", true);
            clstNativeList.Items.Add("TaskMailbox", true);
            clstCacheList.Items.Add("NativeUserGroupRelationship", true);
            clstCacheList.Items.Add("Role", true);
            clstCacheList.Items.Add("RoleRelationship", true);
            clstCacheList.Items.Add("UserGroup", true);
            cbxDatabaseType.SelectedIndex = 0;
        }
        /// <summary>
        /// Perform checks before showing the appropriate step.
        /// </summary>
        /// <param name="isNext">boolean that indicates if the direction is next or previous.</param>
        /// <returns>The boolean value.</returns>
        private bool ShowCurrentStep(bool isNext)
        {
            // Validates the move into currentStep and, if it is valid, shows that tab and sets the
            // buttons. It returns false so the caller restores the previous step. Entering step 3
            // runs Verification and entering step 4 runs ExecuteQuery synchronously, so it returns
            // only after that work ends.
            bool showResult = true;

            switch (currentStep)
            {
                // Step 1 has no checks; it is reached here only by going back from step 2.
                case 1:
                    lblStepInfo.Text = "Provide database type AND connection strings";
                    tbcWizard.SelectTab(currentStep - 1);
                    btnPrevious.Visible = false;
                    btnNext.Visible = true;
                    break;
                case 2:
                    #region case 2
                    // Going forward requires all four fields to be filled, checked in the order
                    // native, cache, instance id, cloud, and only the first empty one is reported.
                    // Then all three connections are tested.
                    if (isNext)
                    {
                        if (string.IsNullOrEmpty(txbNativeConnectionString.Text))
                        {
                            MessageBox.Show("Native database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            showResult = false;
                        }
                        else if (string.IsNullOrEmpty(txbCacheConnectionString.Text))
                        {
                            MessageBox.Show("Cache database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            showResult = false;
                        }
                        else if (string.IsNullOrEmpty(txbKcsInstanceId.Text))
                        {
                            MessageBox.Show("Kcs Instance Id is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            showResult = false;
                        }
                        else if (string.IsNullOrEmpty(txbCloudConnectionString.Text))
                        {
                            MessageBox.Show("Cloud database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            showResult = false;
                        }
                        else
                        {
                            // Navigation is disabled during the tests and re-enabled afterwards
                            // whatever the outcome.
                            btnNext.Enabled = false;
                            btnPrevious.Enabled = false;
                            TestNativeDatabaseConnection();
                            TestCacheDatabaseConnection();
                            TestCloudDatabaseConnection();
                            // The colours set by the test methods are the only result read here,
                            // so any red button blocks the step. The test methods have already
                            // shown any exception message.
                            if (btnNativeTestConnection.BackColor != System.Drawing.Color.Green)
                            {
                                showResult = false;
                            }
                            else if (btnCacheTestConnection.BackColor != System.Drawing.Color.Green)
                            {
                                showResult = false;
                            }
                            else if (btnCloudTestConnection.BackColor != System.Drawing.Color.Green)
                            {
                                showResult = false;
                            }
                            btnNext.Enabled = true;
                            btnPrevious.Enabled = true;
                        }
                    }
                    if (showResult)
                    {
                        lblStepInfo.Text = "Select table(s) from NATIVE/CACHE database";
                        tbcWizard.SelectTab(currentStep - 1);
                        btnPrevious.Visible = true;
                        btnNext.Visible = true;
                        btnClose.Visible = false;
                    }
                    #endregion case 2
                    break;
                case 3:
                    if (isNext)
                    {
                        // Blocks step 3 only when neither list has anything checked; one checked
                        // table in either list is enough.
                        if (clstNativeList.CheckedItems.Count == 0 && clstCacheList.CheckedItems.Count == 0)
                        {
                            MessageBox.Show("Please select table for NATIVE//CACHE database", "Missing table", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            showResult = false;
                        }
                    }
                    if (showResult)
                    {
                        lblStepInfo.Text = "Please wait...While verifying data from local to cloud...";
                        tbcWizard.SelectTab(currentStep - 1);
                        btnPrevious.Visible = true;
                        btnNext.Visible = true;
                        btnClose.Visible = false;
                        // Runs each time step 3 is entered, reloading the lists that step 4 will
                        // copy.
                        Verification();
                    }
                    break;
                case 4:
                    // Asks the user to type the instance id again and compares it to the text box
                    // ignoring case, so "abc" matches "ABC". A cancelled InputBox returns an empty
                    // string, which cannot match because step 2 required a non-empty id. On a
                    // mismatch the method returns early and the caller restores step 3.
                    if (isNext && string.Compare(Microsoft.VisualBasic.Interaction.InputBox("Are you sure to continue?" + Environment.NewLine + "Warning: Please take backup existing database" + Environment.NewLine
                        + "Please enter Kcs Instance Id", "Kcs Instance Id", "", -1, -1), txbKcsInstanceId.Text, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        showResult = false;
                        MessageBox.Show("Please enter correct Kcs Instance Id", "Incorrect Kcs Instance Id", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return showResult;
                    }
                    if (showResult)
                    {
                        // This wait text is replaced by ExecuteQuery's result message when the run
                        // ends.
                        lblStepInfo.Text = "Please wait...It takes time to process...";
                        tbcWizard.SelectTab(currentStep - 1);
                        // Next and Previous are hidden once copying starts, leaving Close as the
                        // only wizard button.
                        btnNext.Visible = false;
                        btnPrevious.Visible = false;
                        btnClose.Visible = true;
                        ExecuteQuery();
                    }
                    break;
            }
            return showResult;
        }
        #endregion

        /// <summary>
        /// Writes the current log box text to the chosen .log file, replacing any existing file
        /// with that name. Nothing is written if the dialog is cancelled.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Log file|*.log";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllText(saveFileDialog.FileName, txbFullLogs.Text);
            }
        }
    }
}
