/*
 * Runs a four-step wizard that rewrites user IDs across four databases, using an old-to-new ID
 * mapping read from a semicolon-separated CSV file. Step 1 loads the file into the grid and picks
 * the old and new ID columns. Step 2 builds and tests one DatabaseManager per database, step 3
 * picks the tables, and step 4 runs ExecuteQuery synchronously on the UI thread. currentStep and
 * ShowCurrentStep gate every page change, and each forward move checks the current page before
 * switching tabs. Most tables get one UPDATE per mapping row and column, but two tables that hold
 * IDs inside text are rewritten through entity queries instead, and a cancel flag is polled
 * between rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Global;
using NHibernate;
using System.Threading;

namespace Dorneno.Kcs.Configuration.Manager
{
    public partial class frmADConvertTool : Form
    {
        #region Fields

        /// <summary>
        /// Wizard position from 1 to 4; it is also the tab position plus one. btnNext_Click and
        /// btnPrevious_Click move it first and move it back if ShowCurrentStep refuses the page.
        /// </summary>
        private int currentStep = 1;

        /// <summary>
        /// Set by the Cancel button and cleared at the start of ExecuteQuery. The update loops read
        /// it after each Application.DoEvents call, which is what lets the click reach this field
        /// while the UI thread is busy.
        /// </summary>
        private bool cancel;

        /// <summary>
        /// Filled once in Initialize with the CACHE constraints that ExecuteQuery drops before
        /// updating the CACHE tables and creates again afterwards.
        /// </summary>
        private List<Field> cacheForeignKeyList = new List<Field>();

        /// <summary>
        /// Each of these four managers is assigned only by its Test...DatabaseConnection method.
        /// ExecuteQuery uses whatever instance was last built, and a new instance is stored even
        /// when its test failed.
        /// </summary>
        private DatabaseManager nativeDbManager;
        private DatabaseManager cdrDbManager;
        private DatabaseManager reportDbManager;
        private DatabaseManager cacheDbManager;

        /// <summary>
        /// Placeholders: {0} is the table, {1} is the column set, {2} is the new ID, {3} is the
        /// column compared and {4} is the old ID. UpdateTable passes the old ID in upper case so
        /// that it matches UPPER() on the column, which makes the match case-insensitive.
        /// </summary>
        private const string UPDATE_QUERY = "UPDATE {0}  SET {1} = '{2}'  WHERE UPPER({3}) = '{4}'";
        /// <summary>
        /// UpdateTable uses the row count from this query only to skip empty tables. It shows "No
        /// record found" when the count is zero or less.
        /// </summary>
        private const string SELECT_QUERY = "SELECT COUNT(*) FROM {0}";

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because Initialize fills the designer's checked
        /// lists and sets the combo box index.
        /// </summary>
        public frmADConvertTool()
        {
            InitializeComponent();

            Initialize();
        }

        #endregion

        #region Private Event

        /// <summary>
        /// Cancelling the dialog returns early and leaves the previously loaded file, grid and
        /// column choices untouched.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Open .XSL/.csv File only";
            openFileDialog.Filter = "CSV Files (*.csv)|*.csv";

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            
            // This text box is read-only. ShowCurrentStep checks it as proof that a file was
            // chosen before allowing step 2.
            txtImportFile.Text = openFileDialog.FileName.ToString();

            ReadCSV(txtImportFile.Text);
        }

        /// <summary>
        /// Loads the CSV into a DataTable bound to the grid, and fills both mapping combo boxes
        /// with the header names. Any failure (missing file, duplicate header, a row with more
        /// fields than headers) is shown in a message box. On failure the grid keeps its previous
        /// source, but the combo boxes have already been cleared and may be only partly refilled.
        /// The browse button and cursor are restored after the catch, so they reset on both paths.
        /// </summary>
        public void ReadCSV(string fileName)
        {
            try
            {
                // Disabled while parsing so a second browse cannot start a parse over the same
                // grid and combo boxes.
                btnBrowse.Enabled = false;

                Cursor.Current = Cursors.WaitCursor;

                DataTable csvDt = new DataTable();

                using (TextFieldParser csvTxtParser = new TextFieldParser(fileName))
                {
                    // The combo boxes are cleared inside the using block, after the file opens. If
                    // the file cannot be opened, the old column choices survive.
                    cbxOldColumn.Items.Clear();
                    cbxNewColumn.Items.Clear();

                    // Fields are split on semicolons, not commas. Quoted fields may contain the
                    // delimiter.
                    csvTxtParser.SetDelimiters(new string[] { ";" });
                    csvTxtParser.HasFieldsEnclosedInQuotes = true;

                    //Read columns from CSV file
                    string[] columnFields = csvTxtParser.ReadFields();
                    // The first record is taken as the header row. An empty file makes ReadFields
                    // return null, so this loop throws, and the catch in ReadCSV reports it.
                    foreach (string column in columnFields)
                    {
                        // Column names come from the header text. A repeated header makes
                        // Columns.Add throw a duplicate-name exception, which stops the load.
                        DataColumn dataColumn = new DataColumn(column);
                        dataColumn.AllowDBNull = true;

                        cbxOldColumn.Items.Add(column);
                        cbxNewColumn.Items.Add(column);
                        
                        csvDt.Columns.Add(dataColumn);
                    }

                    // Each later record becomes one DataTable row. A record with fewer fields than
                    // headers leaves the remaining cells empty, while a record with more fields
                    // makes Rows.Add throw.
                    while (!csvTxtParser.EndOfData)
                    {
                        //Read row from CSV file
                        string[] readFields = csvTxtParser.ReadFields();

                        //Making empty value as null
                        for (int i = 0; i < readFields.Length; i++)
                        {
                            // Empty fields become null, which DataTable stores as DBNull.
                            // DBNull.ToString() is empty, so UpdateTable and the two entity
                            // updaters treat these cells as missing IDs and log an error instead
                            // of issuing updates.
                            if (readFields[i] == "")
                            {
                                readFields[i] = null;
                            }
                        }

                        //Convert alternate id into native guid
                        ConvertToGuidString(ref readFields);

                        // Rows are added after ConvertToGuidString, so the grid and every update
                        // read the GUID text, not the raw hex.
                        csvDt.Rows.Add(readFields);
                    }
                }

                // Binding happens only after the whole file parsed. The grid adds its editable
                // new-row placeholder, which is why later code counts Rows.Count - 1 data rows.
                dataGridView.DataSource = csvDt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            btnBrowse.Enabled = true;

            Cursor.Current = Cursors.Arrow;
        }
        
        /// <summary>
        /// Rewrites the hex strings in field 0 and field 3 of a CSV row into GUID text, whatever
        /// mapping columns are chosen later. Rows with fewer than four fields are left as read.
        /// </summary>
        private void ConvertToGuidString(ref string[] fields)
        {
            try
            {
                // Each pair of hex digits becomes one byte. Guid(byte[]) needs exactly 16 bytes,
                // so only 32-digit values convert. A value of any other length, an odd length or a
                // non-hex pair throws here and is swallowed, leaving that field, and field 3 too
                // if field 0 failed, unconverted.
                if(fields != null && fields.Length > 3)
                {
                    //Old ID
                    if(!string.IsNullOrEmpty(fields[0]))
                    {
                        string currentId = fields[0];
                        // Worked example: "00112233445566778899AABBCCDDEEFF" gives bytes 00..FF.
                        // Guid(byte[]) reads the first three groups little-endian, so the result
                        // is "33221100-5544-7766-8899-aabbccddeeff", which is lower case.
                        var data = Enumerable.Range(0, currentId.Length)
                                    .Where(x => x % 2 == 0)
                                    .Select(x => Convert.ToByte(currentId.Substring(x, 2), 16))
                                    .ToArray();

                        // Guid.ToString() yields the 36-character lower-case form.
                        // UpdateApplicationSettingsField matches IDs only in lower case, so it
                        // depends on this form.
                        fields[0] = new Guid(data).ToString();
                    }
                    
                    //New Id
                    if(!string.IsNullOrEmpty(fields[3]))
                    {
                        string newId = fields[3];
                        // Same conversion as field 0, applied to the new ID in field 3.
                        var data = Enumerable.Range(0, newId.Length)
                                    .Where(x => x % 2 == 0)
                                    .Select(x => Convert.ToByte(newId.Substring(x, 2), 16))
                                    .ToArray();

                        fields[3] = new Guid(data).ToString();
                    }
                }
            }
            catch { }
        }

        private void btnNativeTestConnection_Click(object sender, EventArgs e)
        {
            TestNativeDatabaseConnection();
        }
        
        /// <summary>
        /// Rebuilds the NATIVE manager from the current text and database type, and colours the
        /// test button green or red by the result. ShowCurrentStep later reads that colour as the
        /// pass/fail flag for step 2, so the colour is state, not just display.
        /// </summary>
        private void TestNativeDatabaseConnection()
        {
            try
            {
                // The combo index is cast straight to DatabaseType, so the designer's item order
                // decides the value: index 0, "SQL Server", becomes (DatabaseType)0. Initialize
                // sets index 0, so the cast never receives -1 from an empty selection.
                nativeDbManager = new DatabaseManager(txbNativeConnectionString.Text, (DatabaseType)cbxDatabaseType.SelectedIndex);
                // The colour is reset before the test so that a green result from an earlier test
                // cannot outlive a failing retest.
                btnNativeTestConnection.BackColor = System.Drawing.SystemColors.Control;
                if (nativeDbManager.InitializeDatabase())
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
                // On an exception the user sees the message, and the button turns red so the
                // step-3 check fails.
                MessageBox.Show(ex.Message);
                btnNativeTestConnection.BackColor = System.Drawing.Color.Red;
            }
        }

        private void btnCdrTestConnection_Click(object sender, EventArgs e)
        {
            TestCdrDatabaseConnection();
        }

        /// <summary>
        /// Same sequence as TestNativeDatabaseConnection, but for the CDR connection string,
        /// cdrDbManager and its button.
        /// </summary>
        private void TestCdrDatabaseConnection()
        {
            try
            {
                cdrDbManager = new DatabaseManager(txbCdrConnectionString.Text, (DatabaseType)cbxDatabaseType.SelectedIndex);
                btnCdrTestConnection.BackColor = System.Drawing.SystemColors.Control;
                if (cdrDbManager.InitializeDatabase())
                {
                    btnCdrTestConnection.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    btnCdrTestConnection.BackColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                btnCdrTestConnection.BackColor = System.Drawing.Color.Red;
            }
        }

        private void btnReportTestConnection_Click(object sender, EventArgs e)
        {
            TestReportDatabaseConnection();
        }

        /// <summary>
        /// Same sequence as TestNativeDatabaseConnection, but for the REPORT connection string,
        /// reportDbManager and its button.
        /// </summary>
        private void TestReportDatabaseConnection()
        {
            try
            {
                reportDbManager = new DatabaseManager(txbReportConnectionString.Text, (DatabaseType)cbxDatabaseType.SelectedIndex);
                btnReportTestConnection.BackColor = System.Drawing.SystemColors.Control;
                if (reportDbManager.InitializeDatabase())
                {
                    btnReportTestConnection.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    btnReportTestConnection.BackColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                btnReportTestConnection.BackColor = System.Drawing.Color.Red;
            }
        }

        private void btnCacheTestConnection_Click(object sender, EventArgs e)
        {
            TestCacheDatabaseConnection();
        }

        /// <summary>
        /// Same sequence as TestNativeDatabaseConnection, but for the CACHE connection string,
        /// cacheDbManager and its button.
        /// </summary>
        private void TestCacheDatabaseConnection()
        {
            try
            {
                cacheDbManager = new DatabaseManager(txbCacheConnectionString.Text, (DatabaseType)cbxDatabaseType.SelectedIndex);
                btnCacheTestConnection.BackColor = System.Drawing.SystemColors.Control;
                if (cacheDbManager.InitializeDatabase())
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

        /// <summary>
        /// CheckedChanged fires both when Auto is checked and when it is unchecked. Both times the
        /// four boxes are filled from EnvironmentVariablesManager, so switching back to Manual
        /// keeps those values until the user edits them.
        /// </summary>
        private void rbtAuto_CheckedChanged(object sender, EventArgs e)
        {
            txbNativeConnectionString.Text = EnvironmentVariablesManager.NativeConnectionString;
            txbCdrConnectionString.Text = EnvironmentVariablesManager.CDRConnectionString;
            txbReportConnectionString.Text = EnvironmentVariablesManager.ReportConnectionString;
            txbCacheConnectionString.Text = EnvironmentVariablesManager.CacheConnectionString;
        }

        /// <summary>
        /// Applies the Select All state to every NATIVE table. Clearing the box unchecks all items,
        /// even ones the user checked one by one.
        /// </summary>
        private void cbxNative_CheckedChanged(object sender, EventArgs e)
        {
            for (int index = 0; index < clstNativeList.Items.Count; index++)
            {
                clstNativeList.SetItemCheckState(index, cbxNative.Checked ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Same as cbxNative_CheckedChanged, for the CDR table list.
        /// </summary>
        private void cbxCdr_CheckedChanged(object sender, EventArgs e)
        {
            for (int index = 0; index < clstCdrList.Items.Count; index++)
            {
                clstCdrList.SetItemCheckState(index, cbxCdr.Checked ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Same as cbxNative_CheckedChanged, for the REPORT table list.
        /// </summary>
        private void cbxReport_CheckedChanged(object sender, EventArgs e)
        {
            for (int index = 0; index < clstReportList.Items.Count; index++)
            {
                clstReportList.SetItemCheckState(index, cbxReport.Checked ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Same as cbxNative_CheckedChanged, for the CACHE table list.
        /// </summary>
        private void cbxCache_CheckedChanged(object sender, EventArgs e)
        {
            for (int index = 0; index < clstCacheList.Items.Count; index++)
            {
                clstCacheList.SetItemCheckState(index, cbxCache.Checked ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only raises the flag and logs. The running loops stop at their next check, after
        /// finishing the current mapping row, so statements already sent are not undone.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.cancel = true;
            this.WriteLog("Info", "Cancelled operation!!!");
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Runs the whole conversion on the UI thread, one database after another in the order CDR,
        /// NATIVE, REPORT, CACHE. Each later database is skipped once cancel is set. The wizard
        /// label reports success only when nothing threw, nothing was cancelled and all CACHE
        /// foreign keys were dropped. Close is enabled and Cancel disabled at the end on every
        /// path.
        /// </summary>
        private void ExecuteQuery()
        {
            bool isCompleted = false;
            bool cacheKeysRemoved = true;
            try
            {
                // Close stays disabled while the run is in progress. Cancel stays enabled so that
                // the DoEvents calls in the loops can deliver its click.
                btnCancel.Enabled = true;
                btnClose.Enabled = false;
                this.cancel = false;

                // The full, success and failed query logs are emptied for the new run. The error
                // log tab is not cleared here.
                txbFullLogs.Text = "";
                txbSuccessQueryLog.Text = "";
                txbFailedQueryLog.Text = "";

                lstResult.Items.Clear();
                this.WriteLog("Info", "Started...");

                // CDR #######################
                this.UpdateTable(cdrDbManager, clstCdrList, "CDR");

                // NATIVE #######################
                if (!this.cancel)
                {
                    this.UpdateTable(nativeDbManager, clstNativeList, "NATIVE");
                }

                // REPORT #######################
                if (!this.cancel)
                {
                    this.UpdateTable(reportDbManager, clstReportList, "REPORT");
                }

                // CACHE #######################
                if (!this.cancel)
                {
                    // Keys are dropped one at a time, and each key is recorded only after its own
                    // removal succeeded. removedKeys therefore lists exactly the constraints that
                    // the finally block must recreate. The first failure stops the loop.
                    List<Field> removedKeys = new List<Field>();
                    foreach (var key in cacheForeignKeyList)
                    {
                        if (!this.RemoveForeignKeys(cacheDbManager, new List<Field> { key }))
                        {
                            break;
                        }
                        removedKeys.Add(key);
                    }

                    try
                    {
                        // CACHE tables are updated only when every listed constraint was dropped.
                        // Otherwise the updates are skipped and the run is marked incomplete
                        // through cacheKeysRemoved.
                        if (removedKeys.Count == cacheForeignKeyList.Count)
                        {
                            this.UpdateTable(cacheDbManager, clstCacheList, "CACHE");
                        }
                        else
                        {
                            cacheKeysRemoved = false;
                            this.WriteLog("Error", "Foreign keys could not be removed, CACHE database is not updated");
                        }
                    }
                    finally
                    {
                        // Runs after UpdateTable whether it finished, returned on cancel or threw,
                        // so the dropped keys are created again.
                        this.CreateForeignKeys(cacheDbManager, removedKeys);
                    }
                }

                // Logged even after a cancel. isCompleted on the next line is what tells the two
                // outcomes apart.
                this.WriteLog("Info", "Completed...");
                isCompleted = !this.cancel && cacheKeysRemoved;
            }
            catch (Exception ex)
            {
                // An exception from any stage ends the remaining stages and leaves isCompleted
                // false. The CACHE constraints were already recreated by the finally block if the
                // failure happened inside it.
                MessageBox.Show(ex.Message);
                this.WriteLog("Error", ex.Message);
            }

            lblStepInfo.Text = isCompleted ? "Conversion is completed successfully!" : "Conversion is not completed!";

            btnClose.Enabled = true;
            btnCancel.Enabled = false;
        }
        
        /// <summary>
        /// Drops each listed constraint by table and constraint name, stopping at the first failure
        /// and returning false. With an empty list it returns true. ExecuteQuery calls it with one
        /// key at a time so that it can track which drops succeeded.
        /// </summary>
        private bool RemoveForeignKeys(DatabaseManager databaseManager, List<Field> foreignKeyList)
        {
            bool isSuccess = true;

            foreach (var item in foreignKeyList)
            {
                this.WriteLog("Info", string.Format("Removing foreign key for {0} ==> {1} ==> {2}", item.Table.ToUpperInvariant(), item.Name.ToUpperInvariant(), item.Constraint.ToUpperInvariant()));
                isSuccess = databaseManager.RemoveForeignKey(item.Table, item.Constraint);
                if (!isSuccess)
                {
                    break;
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// Recreates each constraint from its table, column, referenced table, referenced column
        /// and name. It logs each attempt and returns true, whatever CreateForeignKey reports.
        /// </summary>
        private bool CreateForeignKeys(DatabaseManager databaseManager, List<Field> foreignKeyList)
        {
            bool isSuccess = true;

            foreach (var item in foreignKeyList)
            {
                this.WriteLog("Info", string.Format("Creating foreign key for {0} ==> {1} ==> {2}", item.Table.ToUpperInvariant(), item.Name.ToUpperInvariant(), item.Constraint.ToUpperInvariant()));
                databaseManager.CreateForeignKey(item.Table, item.Name, item.ForeignTable, item.ForeignField, item.Constraint);
            }

            return isSuccess;
        }

        /// <summary>
        /// Applies the CSV mapping to every checked table of one database. Plain tables get one
        /// UPDATE per mapping row and per listed column. Tables flagged HasMultipleValues are sent
        /// to entity-based updaters. Each table gets a row in lstResult whose second and third
        /// cells show progress and the count of mapping rows applied. Returning early on cancel
        /// skips the "Completed updating" log line.
        /// </summary>
        private void UpdateTable(DatabaseManager dbManager, CheckedListBox clstTableList, string database)
        {
            // With nothing checked, the database is skipped silently. This is what lets the user
            // run only some databases.
            if (clstTableList.CheckedItems != null && clstTableList.CheckedItems.Count > 0)
            {
                this.WriteLog("Info", string.Format("Started updating databse:{0}", database.ToUpperInvariant()));
                
                //Table names
                foreach (DbTableInfo selectedtable in clstTableList.CheckedItems)
                {
                    // Pumps pending UI messages so that repaints and a Cancel click are handled
                    // before the next table starts.
                    Application.DoEvents();

                    if (this.cancel)
                    {
                        return;
                    }

                    int currenRow = 1;
                    int affectedRowSuccessNo = 0;
                    ListViewItem itemRow = lstResult.Items.Add(string.Format("Updating {0}-Table: {1}", database.ToUpperInvariant(), selectedtable.TableName.ToUpperInvariant()));

                    // An empty table, or a count query that returns zero or less, adds "No record
                    // found" and 0 as the two cells and moves on without running updates.
                    if (dbManager.ExecuteSelectQuery(string.Format(SELECT_QUERY, selectedtable.TableName)) <= 0)
                    {
                        itemRow.SubItems.Add("No record found");
                        itemRow.SubItems.Add(affectedRowSuccessNo.ToString());
                        continue;
                    }

                    // Tables whose IDs sit inside larger text values are rewritten through the
                    // entity layer by table name. Both updaters use the NATIVE persistence
                    // manager, not dbManager. A flagged table with any other name gets no update
                    // and no progress cells.
                    if (selectedtable.HasMultipleValues)
                    {
                        switch (selectedtable.TableName.ToUpperInvariant())
                        {
                            case "TASKMAILBOX":
                                this.UpdateTaskMailboxField(itemRow);
                                break;
                            case "APPLICATIONSETTINGS":
                                this.UpdateApplicationSettingsField(itemRow);
                                break;
                        }
                        continue;
                    }

                    // These two cells must exist before the loop, because the loop writes to
                    // SubItems[1] and SubItems[2].
                    itemRow.SubItems.Add(string.Format("{0} out of {1}", currenRow, dataGridView.Rows.Count));
                    itemRow.SubItems.Add(affectedRowSuccessNo.ToString());

                    // The last grid row is the new-row placeholder, so the mapping has Rows.Count
                    // - 1 entries. For example, 5 CSV data rows give Rows.Count = 6 and 5
                    // iterations.
                    int totalRow = dataGridView.Rows.Count - 1;
                    for (int index = 0; index < totalRow; index++)
                    {
                        DataGridViewRow dr = dataGridView.Rows[index];

                        // Cells are looked up by the header names chosen in step 1.
                        // ShowCurrentStep ensures both combo boxes have a selection before step 2.
                        object currentId = dr.Cells[cbxOldColumn.Text].Value;
                        object newId = dr.Cells[cbxNewColumn.Text].Value;

                        // Rows missing either ID, including DBNull cells from empty CSV fields,
                        // are logged as errors and not counted in affectedRowSuccessNo.
                        if (currentId != null && !string.IsNullOrEmpty(currentId.ToString()) && newId != null && !string.IsNullOrEmpty(newId.ToString()))
                        {
                            // Surrounding single quotes are trimmed off, then any inner quotes are
                            // doubled for the SQL literal. For example, "'ab'c'" trims to "ab'c"
                            // and is sent as 'ab''c'.
                            string mappedToId = newId.ToString().Trim(new char[] { '\'' });
                            string mappedOnId = currentId.ToString().Trim(new char[] { '\'' });

                            foreach (string column in selectedtable.Columns)
                            {
                                // Worked example: table UserInfo, column UserId, old "abc", new
                                // "def" gives "UPDATE UserInfo  SET USERID = 'def'  WHERE
                                // UPPER(USERID) = 'ABC'". Columns with more than one entry, such
                                // as Task's three, get one statement each.
                                string query = string.Format(UPDATE_QUERY, selectedtable.TableName, column.ToUpperInvariant(), mappedToId.Replace("'", "''"), column.ToUpperInvariant(), mappedOnId.ToUpperInvariant().Replace("'", "''"));

                                // Only a return value of -1 counts as failure. That value decides
                                // whether the statement goes to the success or the failed log tab.
                                bool isSuccess = dbManager.ExecuteQuery(query) != -1;

                                this.WriteLog("Query", query, isSuccess);
                            }

                            // Counts mapping rows that had both IDs, not database rows changed. It
                            // increases even when some of the row's statements failed.
                            affectedRowSuccessNo++;
                        }
                        else
                        {
                            this.WriteLog("Error", string.Format("Either Old ID [{0}] or New ID [{1}] value missing!", currentId != null ? currentId.ToString() : "NULL", newId != null ? newId.ToString() : "NULL"));
                        }

                        itemRow.SubItems[1].Text = string.Format("{0} out of {1}", currenRow, totalRow);
                        itemRow.SubItems[2].Text = affectedRowSuccessNo.ToString();
                        currenRow++;

                        // Checking after each mapping row keeps a cancel from waiting for the
                        // whole table.
                        Application.DoEvents();
                        if (this.cancel)
                        {
                            return;
                        }
                    }
                    
                    Thread.Sleep(1);
                }

                this.WriteLog("Info", string.Format("Completed updating databse:{0}", database.ToUpperInvariant()));
            }
        }

        /// <summary>
        /// Loads every TaskMailbox entity and rewrites the IDs inside its Handlers text using all
        /// mapping rows. Only mailboxes whose text changed are saved. Errors are shown in a message
        /// box and not rethrown, so UpdateTable continues with the next table.
        /// </summary>
        private void UpdateTaskMailboxField(ListViewItem item)
        {
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (Core.Interfaces.Repository.IPersistenceManager pm = persistenceManager.NativePersistenceManager())
                    {
                        IQuery query = pm.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.TaskMailbox c");
                        query.SetTimeout(-1);
                        var taskmailboxes = query.List<Dorneno.Kcs.Configuration.Entities.TaskMailbox>();
                        // With no mailboxes, the result row gets no progress cells and nothing is
                        // saved.
                        if (taskmailboxes != null && taskmailboxes.Any())
                        {
                            int currenRow = 1;
                            int affectedRowSuccessNo = 0;

                            int totalOldNewRow = dataGridView.Rows.Count - 1;
                            string beforeHandlers = string.Empty;

                            foreach (Dorneno.Kcs.Configuration.Entities.TaskMailbox taskmailbox in taskmailboxes)
                            {
                                // New progress cells are added on every mailbox pass. The live
                                // progress is always written to cells 1 and 2 below.
                                item.SubItems.Add(string.Format("{0} out of {1}", currenRow, taskmailboxes.Count));
                                item.SubItems.Add(affectedRowSuccessNo.ToString());

                                if (!string.IsNullOrEmpty(taskmailbox.Handlers))
                                {
                                    // The whole Handlers text is lowered before comparing and
                                    // replacing, so IDs match regardless of case. A saved value
                                    // comes back fully lower case.
                                    beforeHandlers = taskmailbox.Handlers.ToLowerInvariant();
                                    for (int index = 0; index < totalOldNewRow; index++)
                                    {
                                        DataGridViewRow dr = dataGridView.Rows[index];

                                        object currentId = dr.Cells[cbxOldColumn.Text].Value;
                                        object newId = dr.Cells[cbxNewColumn.Text].Value;

                                        if (currentId != null && !string.IsNullOrEmpty(currentId.ToString()) && newId != null && !string.IsNullOrEmpty(newId.ToString()))
                                        {
                                            string mappedToId = newId.ToString().Trim(new char[] { '\'' });
                                            string mappedOnId = currentId.ToString().Trim(new char[] { '\'' });
                                            // Each mapping row's replacement runs on the output of
                                            // the previous one. If one row maps A to B and a later
                                            // row maps B to C, an A ends as C. The replacement is
                                            // a plain substring replace, so an old ID that appears
                                            // inside a longer value is replaced there too.
                                            taskmailbox.Handlers = taskmailbox.Handlers.ToLowerInvariant().Replace(mappedOnId.ToLowerInvariant(), mappedToId.ToLowerInvariant());
                                        }
                                        else
                                        {
                                            this.WriteLog("Error", string.Format("Either Old ID [{0}] or New ID [{1}] value missing!", currentId != null ? currentId.ToString() : "NULL", newId != null ? newId.ToString() : "NULL"));
                                        }
                                    }

                                    // The value before replacement was also lowered, so a mailbox
                                    // whose Handlers differ only in letter case is not saved.
                                    // Example: "ABC;DEF" with mapping abc→xyz becomes "xyz;def",
                                    // which differs from "abc;def" and is saved.
                                    if (beforeHandlers != taskmailbox.Handlers)
                                    {
                                        pm.Save(taskmailbox);
                                    }
                                }

                                // Counts mailboxes visited, including those with empty Handlers,
                                // not mailboxes changed.
                                affectedRowSuccessNo++;
                                item.SubItems[1].Text = string.Format("{0} out of {1}", currenRow, taskmailboxes.Count);
                                item.SubItems[2].Text = affectedRowSuccessNo.ToString();
                                currenRow++;

                                Application.DoEvents();
                                if (this.cancel)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites the IDs inside the value of the settings row whose key, upper-cased, is
        /// CONFIGURESUGGESTIONPANEL. Only the first matching row is processed. It is saved only
        /// when the text changed. Errors are shown in a message box and not rethrown.
        /// </summary>
        private void UpdateApplicationSettingsField(ListViewItem item)
        {
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (Core.Interfaces.Repository.IPersistenceManager pm = persistenceManager.NativePersistenceManager())
                    {
                        // The key is compared through upper(), so any letter case of the stored
                        // key matches the upper-case parameter.
                        IQuery query = pm.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ApplicationSetting c where upper(c.Key)=:Key");
                        query.SetParameter("Key", "CONFIGURESUGGESTIONPANEL");
                        query.SetTimeout(-1);
                        var applicationSettings = query.List<Dorneno.Kcs.Configuration.Entities.ApplicationSetting>();
                        if (applicationSettings != null && applicationSettings.Any())
                        {
                            int currenRow = 1;
                            int affectedRowSuccessNo = 0;

                            int totalOldNewRow = dataGridView.Rows.Count - 1;
                            string beforeHandlers = string.Empty;

                            // Only index 0 is used, even if several rows share the key. The
                            // progress text still reports the full count.
                            Dorneno.Kcs.Configuration.Entities.ApplicationSetting applicationSetting = applicationSettings[0];

                            item.SubItems.Add(string.Format("{0} out of {1}", currenRow, applicationSettings.Count));
                            item.SubItems.Add(affectedRowSuccessNo.ToString());

                            if (!string.IsNullOrEmpty(applicationSetting.Value))
                            {
                                beforeHandlers = applicationSetting.Value;
                                for (int index = 0; index < totalOldNewRow; index++)
                                {
                                    DataGridViewRow dr = dataGridView.Rows[index];

                                    object currentId = dr.Cells[cbxOldColumn.Text].Value;
                                    object newId = dr.Cells[cbxNewColumn.Text].Value;

                                    if (currentId != null && !string.IsNullOrEmpty(currentId.ToString()) && newId != null && !string.IsNullOrEmpty(newId.ToString()))
                                    {
                                        string mappedToId = newId.ToString().Trim(new char[] { '\'' });
                                        string mappedOnId = currentId.ToString().Trim(new char[] { '\'' });
                                        this.WriteLog("DEBUG", string.Format("Old ID [{0}]  New ID [{1}]", mappedOnId, mappedToId));
                                        // The stored value is not lowered, unlike the TaskMailbox
                                        // path, and the search text is lower case, so only
                                        // lower-case occurrences are replaced. IDs produced by
                                        // ConvertToGuidString are already lower case.
                                        applicationSetting.Value = applicationSetting.Value.Replace(mappedOnId.ToLowerInvariant(), mappedToId.ToLowerInvariant());
                                    }
                                    else
                                    {
                                        this.WriteLog("Error", string.Format("Either Old ID [{0}] or New ID [{1}] value missing!", currentId != null ? currentId.ToString() : "NULL", newId != null ? newId.ToString() : "NULL"));
                                    }
                                }

                                if (beforeHandlers != applicationSetting.Value)
                                {
                                    pm.Save(applicationSetting);
                                }
                            }

                            affectedRowSuccessNo++;
                            item.SubItems[1].Text = string.Format("{0} out of {1}", currenRow, applicationSettings.Count);
                            item.SubItems[2].Text = affectedRowSuccessNo.ToString();
                            currenRow++;

                            Application.DoEvents();
                            if (this.cancel)
                            {
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends a line to the full log, prefixed with the upper-cased type, and copies the bare
        /// text into the matching tab: QUERY lines go to success or failed by isSuccess, and ERROR
        /// lines go to the error tab. Types are compared case-insensitively, so "Query" and "Error"
        /// from callers match. Other types, such as INFO and DEBUG, appear only in the full log.
        /// </summary>
        private void WriteLog(string logType, string logInfo, bool isSuccess = true)
        {
            txbFullLogs.Text += Environment.NewLine + logType.ToUpperInvariant() + ":" + logInfo;
            if (logType.ToUpperInvariant() == "QUERY")
            {
                if (isSuccess)
                {
                    txbSuccessQueryLog.Text += Environment.NewLine + logInfo;
                }
                else
                {
                    txbFailedQueryLog.Text += Environment.NewLine + logInfo;
                }
            }

            if (logType.ToUpperInvariant() == "ERROR")
            {
                txbErrorLogs.Text += Environment.NewLine + logInfo;
            }
        }

        /// <summary>
        /// The step is moved first because ShowCurrentStep switches on the new value, and it is
        /// rolled back if the page refused.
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
        /// Moving back skips all checks (isNext is false), so leaving a page cannot fail except
        /// through a connection error or dialog raised by it.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            currentStep--;
            if (!ShowCurrentStep(false))
            {
                currentStep++;
            }
        }

        /// <summary>
        /// Builds the table lists for each database, each with the columns that hold user IDs, and
        /// the CACHE foreign keys. It then loads the lists into the four checked list boxes. A
        /// third constructor argument of true marks tables that UpdateTable sends to the entity
        /// updaters instead of plain UPDATE statements.
        /// </summary>
        private void Initialize()
        {
            var nativeTables = new List<DbTableInfo>();
            { 
                // EntityLink
                nativeTables.Add(new DbTableInfo("EntityLink", new List<string> { "CreatedById" } ));

                // EntityLinkDetail
                nativeTables.Add(new DbTableInfo("EntityLinkDetail", new List<string> { "ObjectId" } ));

                // LogOnHistory
                nativeTables.Add(new DbTableInfo("LogOnHistory", new List<string> { "UserId" } ));

                // SessionHistory
                nativeTables.Add(new DbTableInfo("SessionHistory", new List<string> { "CreatedBy", "ForwardedTo" } ));

                // Sessions 
                nativeTables.Add(new DbTableInfo("Sessions", new List<string> { "CurrentUserId" } ));

                // UserDocumentRelationship
                nativeTables.Add(new DbTableInfo("UserDocumentRelationship", new List<string> { "UserId" } ));

                // UserInfo 
                nativeTables.Add(new DbTableInfo("UserInfo", new List<string> { "UserId" } ));

                // UserMailRelationship 
                nativeTables.Add(new DbTableInfo("UserMailRelationship", new List<string> { "UserId" } ));

                // UserPrivilege
                nativeTables.Add(new DbTableInfo("UserPrivilege", new List<string> { "UserId" } ));

                // UserPrivilegeSet
                nativeTables.Add(new DbTableInfo("UserPrivilegeSet", new List<string> { "UserId" } ));

                // UserSettings 
                nativeTables.Add(new DbTableInfo("UserSettings", new List<string> { "UserId" } ));

                // UserUserGroupRelationship
                nativeTables.Add(new DbTableInfo("UserUserGroupRelationship", new List<string> { "UserId" } ));

                // TaskMailbox
                nativeTables.Add(new DbTableInfo("TaskMailbox", new List<string> { "Handlers" }, true ));

                // ApplicationSettings
                nativeTables.Add(new DbTableInfo("ApplicationSettings", new List<string> { "SettingValue" }, true));
            }

            // CDR tables updated with plain UPDATE statements. TicketRelatedEntity is listed
            // twice, so it appears twice in the list and, when both entries are checked, its
            // updates run twice.
            var cdrTables = new List<DbTableInfo>();
            {
                // Chat
                cdrTables.Add(new DbTableInfo("Chat", new List<string> { "HandlerId" }));

                // ChatHistory
                cdrTables.Add(new DbTableInfo("ChatHistory", new List<string> { "UserId" }));

                // ContactHandler
                cdrTables.Add(new DbTableInfo("ContactHandler", new List<string> { "UserId" }));

                // ContactMoment
                cdrTables.Add(new DbTableInfo("ContactMoment", new List<string> { "CreatedById" }));

                // ContactObject
                cdrTables.Add(new DbTableInfo("ContactObject", new List<string> { "ObjectId" }));

                // EmailLink
                cdrTables.Add(new DbTableInfo("EmailLink", new List<string> { "CreatedBy" }));

                // EntityDetailLog
                cdrTables.Add(new DbTableInfo("EntityDetailLog", new List<string> { "UserId" }));

                // EntityHistory
                cdrTables.Add(new DbTableInfo("EntityHistory", new List<string> { "UserId" }));

                // EntityLock
                cdrTables.Add(new DbTableInfo("EntityLock", new List<string> { "LockedBy" }));

                // ExternalAppointment
                cdrTables.Add(new DbTableInfo("ExternalAppointment", new List<string> { "CreatedBy" }));

                // Favourite
                cdrTables.Add(new DbTableInfo("Favourite", new List<string> { "CreatedBy" }));

                // FileEntity
                cdrTables.Add(new DbTableInfo("FileEntity", new List<string> { "CreatedById" }));

                // KeywordPopularItem
                cdrTables.Add(new DbTableInfo("KeywordPopularItem", new List<string> { "CreatedBy" }));

                // Link
                cdrTables.Add(new DbTableInfo("Link", new List<string> { "CreatedById" }));

                // MainEntityLog
                cdrTables.Add(new DbTableInfo("MainEntityLog", new List<string> { "UserId" }));

                // MessageLog
                cdrTables.Add(new DbTableInfo("MessageLog", new List<string> { "UserId" }));

                // NoteEntity
                cdrTables.Add(new DbTableInfo("NoteEntity", new List<string> { "CreatedBy" }));

                // NoteRelatedEntity
                cdrTables.Add(new DbTableInfo("NoteRelatedEntity", new List<string> { "EntityId" }));

                // NotificationMessage
                cdrTables.Add(new DbTableInfo("NotificationMessage", new List<string> { "HandlerId" }));

                // NotificationMessageHandler
                cdrTables.Add(new DbTableInfo("NotificationMessageHandler", new List<string> { "HandlerId" }));

                // NotificationMessageViewer
                cdrTables.Add(new DbTableInfo("NotificationMessageViewer", new List<string> { "UserId" }));

                // PhoneLog
                cdrTables.Add(new DbTableInfo("PhoneLog", new List<string> { "SourceEmployeeId", "TargetEmployeeId" }));
                
                // SocialMediaContact
                cdrTables.Add(new DbTableInfo("SocialMediaContact", new List<string> { "HandlerId" }));

                // SocialMediaContactHistory
                cdrTables.Add(new DbTableInfo("SocialMediaContactHistory", new List<string> { "UserId" }));

                // SocialMediaLink
                cdrTables.Add(new DbTableInfo("SocialMediaLink", new List<string> { "CreatedBy" }));

                // Task
                cdrTables.Add(new DbTableInfo("Task", new List<string> { "CreatedBy", "LockedBy", "LookingBy" }));

                // TaskHandler
                cdrTables.Add(new DbTableInfo("TaskHandler", new List<string> { "HandlerId" }));

                // TaskHistory
                cdrTables.Add(new DbTableInfo("TaskHistory", new List<string> { "CreatedById" }));

                // TaskRelatedEntity
                cdrTables.Add(new DbTableInfo("TaskRelatedEntity", new List<string> { "EntityId" }));

                // TaskReminderDetail
                cdrTables.Add(new DbTableInfo("TaskReminderDetail", new List<string> { "HandlerId" }));

                // Theme
                cdrTables.Add(new DbTableInfo("Theme", new List<string> { "CreatedBy" }));

                // Ticket
                cdrTables.Add(new DbTableInfo("Ticket", new List<string> { "CreatedBy" }));

                // TicketHandler
                cdrTables.Add(new DbTableInfo("TicketHandler", new List<string> { "HandlerId" }));

                // TicketRelatedEntity
                cdrTables.Add(new DbTableInfo("TicketRelatedEntity", new List<string> { "EntityId" }));

                // TicketRelatedEntity
                cdrTables.Add(new DbTableInfo("TicketRelatedEntity", new List<string> { "EntityId" }));
            }

            // REPORT tables. Report_Employee maps its Id column, so that table's key itself is
            // rewritten.
            var reportTables = new List<DbTableInfo>();
            {
                // Report_CaseEntity
                reportTables.Add(new DbTableInfo("Report_CaseEntity", new List<string> { "CreatedById" }));

                // Report_ContactHistory
                reportTables.Add(new DbTableInfo("Report_ContactHistory", new List<string> { "CreatedById" }));

                // Report_Document
                reportTables.Add(new DbTableInfo("Report_Document", new List<string> { "CreatedById" }));

                // Report_Email
                reportTables.Add(new DbTableInfo("Report_Email", new List<string> { "HandlerId" }));

                // Report_Employee
                reportTables.Add(new DbTableInfo("Report_Employee", new List<string> { "Id" }));

                // Report_EmployeeStatus
                reportTables.Add(new DbTableInfo("Report_EmployeeStatus", new List<string> { "EmployeeId" }));

                // Report_Faq
                reportTables.Add(new DbTableInfo("Report_Faq", new List<string> { "UserId" }));

                // Report_Phone
                reportTables.Add(new DbTableInfo("Report_Phone", new List<string> { "HandlerId" }));

                // Report_Product
                reportTables.Add(new DbTableInfo("Report_Product", new List<string> { "UserId" }));

                // Report_Task
                reportTables.Add(new DbTableInfo("Report_Task", new List<string> { "CreatedById" }));

                // Report_TaskHandler
                reportTables.Add(new DbTableInfo("Report_TaskHandler", new List<string> { "HandlerId" }));

                // Report_Themepage
                reportTables.Add(new DbTableInfo("Report_Themepage", new List<string> { "UserId" }));

                // Report_UnsuccessfulAttempts
                reportTables.Add(new DbTableInfo("Report_UnsuccessfulAttempts", new List<string> { "UserId" }));
            }

            // CACHE tables. Employee, RoleRelationship, NativeUserGroupRelationship and
            // UserUserGroupRelationship hold the constraints in cacheForeignKeyList, which
            // ExecuteQuery drops around these updates.
            var cacheTables = new List<DbTableInfo>();
            {
                // CacheKeywordPopularItems
                cacheTables.Add(new DbTableInfo("CacheKeywordPopularItems", new List<string> { "CreatedBy" }));

                // ChatMessageQueue
                cacheTables.Add(new DbTableInfo("ChatMessageQueue", new List<string> { "AssignedHandlerId" }));

                // Employee
                cacheTables.Add(new DbTableInfo("Employee", new List<string> { "EmployeeId", "ManagerId" }));

                // EmployeeStatus
                cacheTables.Add(new DbTableInfo("EmployeeStatus", new List<string> { "EmployeeId" }));

                // EntityDetailLog
                cacheTables.Add(new DbTableInfo("EntityDetailLog", new List<string> { "UserId" }));

                // ExternalSessionToken
                cacheTables.Add(new DbTableInfo("ExternalSessionToken", new List<string> { "UserId" }));

                // MainEntityLog
                cacheTables.Add(new DbTableInfo("MainEntityLog", new List<string> { "UserId" }));

                // Manager
                cacheTables.Add(new DbTableInfo("Manager", new List<string> { "ManagerId" }));

                // NativeUserGroupRelationship
                cacheTables.Add(new DbTableInfo("NativeUserGroupRelationship", new List<string> { "UserId" }));

                // PhoneStatus
                cacheTables.Add(new DbTableInfo("PhoneStatus", new List<string> { "EmployeeId" }));

                // RoleRelationship
                cacheTables.Add(new DbTableInfo("RoleRelationship", new List<string> { "UserId" }));

                // SessionToken
                cacheTables.Add(new DbTableInfo("SessionToken", new List<string> { "UserId" }));

                // UserInfo
                cacheTables.Add(new DbTableInfo("UserInfo", new List<string> { "UserId" }));

                // UserPrivilegeData
                cacheTables.Add(new DbTableInfo("UserPrivilegeData", new List<string> { "UserId" }));

                // UserSettings
                cacheTables.Add(new DbTableInfo("UserSettings", new List<string> { "UserId" }));

                // UserUserGroupRelationship
                cacheTables.Add(new DbTableInfo("UserUserGroupRelationship", new List<string> { "UserId" }));

                // Users
                cacheTables.Add(new DbTableInfo("Users", new List<string> { "UserId" }));
            }

            // Each entry names the referencing table and column, the referenced table and column,
            // and the constraint name. CreateForeignKeys uses all five to rebuild the constraint
            // after the CACHE update.
            cacheForeignKeyList.Add(new Field()
            {
                Table = "Employee",
                Name = "ManagerId",
                ForeignTable = "Manager",
                ForeignField = "ManagerId",
                Constraint = "FK_Employee_Manager"
            });

            cacheForeignKeyList.Add(new Field()
            {
                Table = "RoleRelationship",
                Name = "UserId",
                ForeignTable = "Users",
                ForeignField = "UserId",
                Constraint = "FK_RoleRln_UserId"
            });

            cacheForeignKeyList.Add(new Field()
            {
                Table = "NativeUserGroupRelationship",
                Name = "UserId",
                ForeignTable = "Users",
                ForeignField = "UserId",
                Constraint = "FK_NtvUsrGrp_UserId"
            });

            cacheForeignKeyList.Add(new Field()
            {
                Table = "UserUserGroupRelationship",
                Name = "UserId",
                ForeignTable = "Users",
                ForeignField = "UserId",
                Constraint = "FK_UsrUsrGrp_UserId"
            });

            // Items are added checked to match the Select All boxes, which start checked.
            // DisplayMember shows TableName while the item stays a DbTableInfo for UpdateTable.
            clstNativeList.DisplayMember = "TableName";
            foreach (var item in nativeTables)
            {
                clstNativeList.Items.Add(item, true);
            }

            clstCdrList.DisplayMember = "TableName";
            foreach (var item in cdrTables)
            {
                clstCdrList.Items.Add(item, true);
            }

            clstReportList.DisplayMember = "TableName";
            foreach (var item in reportTables)
            {
                clstReportList.Items.Add(item, true);
            }

            clstCacheList.DisplayMember = "TableName";
            foreach (var item in cacheTables)
            {
                clstCacheList.Items.Add(item, true);
            }
            // Gives the test methods a valid index to cast. Without it SelectedIndex would be -1.
            cbxDatabaseType.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the page for currentStep and returns false to keep the caller from moving. Forward
        /// moves check the page being left: file and mapping columns before step 2, connection
        /// strings and live tests before step 3, and table selection and confirmation before step
        /// 4. Reaching step 4 starts the conversion inside this call, so the Next click returns
        /// only when the run ends.
        /// </summary>
        private bool ShowCurrentStep(bool isNext)
        {
            bool canMoveNextStep = true;
            switch (currentStep)
            {
                case 1:
                    lblStepInfo.Text = "Choose CSV file to import data in KCS";
                    // SelectTab uses the position in the tab control (Step1 to Step4 in that
                    // order), not each page's TabIndex property, so step n maps to position n - 1.
                    tbcWizard.SelectTab(currentStep - 1);
                    btnPrevious.Visible = false;
                    btnNext.Visible = true;
                    break;
                case 2:
                    if (isNext)
                    {
                        if (string.IsNullOrEmpty(txtImportFile.Text))
                        {
                            MessageBox.Show("Please select .CSV file!", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            canMoveNextStep = false;
                        }
                        else if (dataGridView.RowCount == 1)
                        {
                            MessageBox.Show("There is no record to convert", "No data found", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            canMoveNextStep = false;
                        }
                        else if (cbxOldColumn.SelectedItem == null || cbxNewColumn.SelectedItem == null)
                        {
                            MessageBox.Show("Please select old/new column for mapping", "Mapping column", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            canMoveNextStep = false;
                        }
                    }
                    if (canMoveNextStep)
                    {
                        lblStepInfo.Text = "Provide database type AND connection strings";
                        tbcWizard.SelectTab(currentStep - 1);
                        btnPrevious.Visible = true;
                        btnNext.Visible = true;
                    }
                    break;
                case 3:
                    if (isNext)
                    {
                        if (string.IsNullOrEmpty(txbNativeConnectionString.Text))
                        {
                            MessageBox.Show("Native database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            canMoveNextStep = false;
                        }
                        else if (string.IsNullOrEmpty(txbCdrConnectionString.Text))
                        {
                            MessageBox.Show("Cdr database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            canMoveNextStep = false;
                        }
                        else if (string.IsNullOrEmpty(txbReportConnectionString.Text))
                        {
                            MessageBox.Show("Report database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            canMoveNextStep = false;
                        }
                        else if (string.IsNullOrEmpty(txbCacheConnectionString.Text))
                        {
                            MessageBox.Show("Cache database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            canMoveNextStep = false;
                        }
                        else
                        {
                            // Buttons are disabled while the four tests run one after another on
                            // the UI thread, each possibly showing its own error box.
                            btnNext.Enabled = false;
                            btnPrevious.Enabled = false;
                            this.TestNativeDatabaseConnection();
                            this.TestCdrDatabaseConnection();
                            this.TestReportDatabaseConnection();
                            this.TestCacheDatabaseConnection();
                            // The pass/fail result is read from the button colours set by the
                            // tests, and only the first failing database is considered. Nothing
                            // more is reported here, since the failing test already turned its
                            // button red.
                            if (btnNativeTestConnection.BackColor != System.Drawing.Color.Green)
                            {
                                canMoveNextStep = false;
                            }
                            else if (btnCdrTestConnection.BackColor != System.Drawing.Color.Green)
                            {
                                canMoveNextStep = false;
                            }
                            else if (btnReportTestConnection.BackColor != System.Drawing.Color.Green)
                            {
                                canMoveNextStep = false;
                            }
                            else if (btnCacheTestConnection.BackColor != System.Drawing.Color.Green)
                            {
                                canMoveNextStep = false;
                            }
                            btnNext.Enabled = true;
                            btnPrevious.Enabled = true;
                        }
                    }

                    if (canMoveNextStep)
                    {
                        lblStepInfo.Text = "Select table(s) from NATIVE/CDR/REPORT/CACHE database";
                        tbcWizard.SelectTab(currentStep - 1);
                        btnPrevious.Visible = true;
                        btnNext.Visible = true;
                        btnClose.Visible = false;
                    }
                    break;
                case 4:
                    if (isNext)
                    {
                        // At least one table in any database is enough. Unchecked databases are
                        // skipped by UpdateTable.
                        if (clstCdrList.CheckedItems.Count == 0 && clstNativeList.CheckedItems.Count == 0 && clstReportList.CheckedItems.Count == 0 && clstCacheList.CheckedItems.Count == 0)
                        {
                            MessageBox.Show("Please select table for NATIVE/CDR/REPORT/CACHE database", "Missing table", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            canMoveNextStep = false;
                        }
                        else if (MessageBox.Show(string.Format("Are you sure to continue?{0}Warning:Please take backup existing database(s)", Environment.NewLine), "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            canMoveNextStep = false;
                        }
                    }

                    if (canMoveNextStep)
                    {
                        lblStepInfo.Text = "Please wait...It takes time to process...";
                        tbcWizard.SelectTab(currentStep - 1);
                        // Next and Previous are hidden before the run, so step 4 has no way back.
                        // Close becomes the only exit once ExecuteQuery enables it.
                        btnNext.Visible = false;
                        btnPrevious.Visible = false;
                        btnClose.Visible = true;

                        this.ExecuteQuery();
                    }
                    break;
            }

            return canMoveNextStep;
        }
        #endregion
    }
}
