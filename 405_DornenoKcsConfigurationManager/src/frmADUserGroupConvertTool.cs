/*
 * Runs a four-step wizard that reads a semicolon-separated CSV of old and new user group ids,
 * connects to a native and a cache database, and rewrites matching id columns in chosen tables.
 * Next and Previous move currentStep, and ShowCurrentStep checks each step before switching tabs,
 * rolling the counter back when a check fails. The connection check in step three builds
 * nativeDbManager and cacheDbManager, which the conversion later uses. Step four runs the
 * conversion on the UI thread: native tables first, then the cache foreign keys are dropped, cache
 * tables updated and the keys created again. The Cancel button sets a flag that the update loop
 * polls between rows through Application.DoEvents.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorneno.Kcs.Core.Global;
using Microsoft.VisualBasic.FileIO;
using System.Data;
using System.Linq;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Convert tool: from local AD to local AD, it includes REPOSITORY/CACHE database.
    /// </summary>
    public partial class frmADUserGroupConvertTool : Form
    {
        /// <summary>
        /// Wizard position from 1 to 4; the tab shown is always currentStep - 1, and the Next and
        /// Previous handlers undo the change when ShowCurrentStep rejects it.
        /// </summary>
        int currentStep = 1;

        /// <summary>
        /// Cache foreign keys that must be dropped before cache ids are rewritten and created again
        /// afterwards; filled once in Initialize.
        /// </summary>
        List<Field> cacheForeignKeyList = new List<Field>();

        /// <summary>
        /// The WHERE side compares the upper-cased column with an old id that the caller also
        /// upper-cases, so the match ignores case, while the new id is written exactly as given.
        /// </summary>
        private const string UPDATE_QUERY = "UPDATE {0}  SET {1} = '{2}'  WHERE UPPER({3}) = '{4}'"; // table, field, new id, field, old id

        /// <summary>
        /// Used only to learn whether a table has rows at all; tables that report zero are skipped
        /// without any update.
        /// </summary>
        private const string SELECT_QUERY = "SELECT COUNT(*) FROM {0}"; // table name

        /// <summary>
        /// Both managers are replaced on every connection test, so the conversion uses whatever the
        /// last test in step two or three created.
        /// </summary>
        DatabaseManager nativeDbManager;

        DatabaseManager cacheDbManager;

        /// <summary>
        /// Set by the Cancel button and cleared at the start of each run; UpdateTable checks it
        /// after pumping messages.
        /// </summary>
        private bool cancel;

        public frmADUserGroupConvertTool()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because Initialize fills the checked lists and the
            // combo box that the designer creates.
            Initialize();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Open .XSL/.csv File only";
            openFileDialog.Filter = "CSV Files (*.csv)|*.csv";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The chosen path is shown in the read-only text box; step two's check looks at this
            // text to decide whether a file was loaded.
            txtImportFile.Text = openFileDialog.FileName.ToString();
            ReadCSV(txtImportFile.Text);
        }

        /// <summary>
        /// Loads the CSV into a DataTable bound to the grid and offers every header as a choice for
        /// both mapping combos. Any failure, such as an empty file (ReadFields then yields null),
        /// duplicate header names or a row with more fields than headers, is shown in a message box
        /// and the grid keeps its former source, though the combos were already cleared.
        /// </summary>
        public void ReadCSV(string fileName)
        {
            try
            {
                btnBrowse.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                DataTable dt = new DataTable();

                using (TextFieldParser parser = new TextFieldParser(fileName))
                {
                    // clear old items
                    cbxOldColumn.Items.Clear();
                    cbxNewColumn.Items.Clear();

                    // Fields are split on semicolons, and quoted fields may contain the delimiter.
                    parser.SetDelimiters(new string[] { ";" });
                    parser.HasFieldsEnclosedInQuotes = true;

                    // The first record is taken as the header row; every later record becomes a
                    // data row.
                    string[] columns = parser.ReadFields();
                    foreach (string col in columns)
                    {
                        DataColumn datacolumn = new DataColumn(col);
                        datacolumn.AllowDBNull = true;

                        // Add columns for mapping
                        cbxOldColumn.Items.Add(col);
                        cbxNewColumn.Items.Add(col);

                        dt.Columns.Add(datacolumn);
                    }

                    while (!parser.EndOfData)
                    {
                        //Process row
                        string[] fields = parser.ReadFields();

                        // Replace empty string with null
                        for (int f = 0; f < fields.Length; f++)
                        {
                            // Empty cells become null so the grid holds DBNull, which the update
                            // loop later treats as a missing id.
                            if (fields[f] == string.Empty)
                            {
                                fields[f] = null;
                            }
                        }

                        // Columns 0 and 3 are rewritten from hex to GUID text before the row is
                        // stored, so the grid already shows the converted ids.
                        ConvertToGuidString(ref fields);
                        // A row with fewer fields than columns leaves the rest null; a row with
                        // more throws and ends the whole load.
                        dt.Rows.Add(fields);
                    }
                }

                // Binding the grid also adds the trailing empty row used for new entries, which
                // the later row counts allow for.
                dataGridView.DataSource = dt;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }

            btnBrowse.Enabled = true;
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Turns hex text in fields 0 and 3 into GUID strings, in place. Only rows with at least
        /// four fields are touched. Any failure (odd length, non-hex text, or a byte count other
        /// than the 16 a Guid needs) is swallowed, leaving that field as read; if field 0 converts
        /// and field 3 fails, field 0 stays converted.
        /// </summary>
        private void ConvertToGuidString(ref string[] fields)
        {
            try
            {
                if ((fields != null) && (fields.Length > 3))
                {
                    if (!string.IsNullOrEmpty(fields[0]))
                    {
                        string oldId = fields[0];

                        // Takes each even offset and parses the two characters there as one byte,
                        // so 32 hex characters give 16 bytes; an odd length makes the last
                        // Substring run past the end and throw.
                        byte[] b = Enumerable.Range(0, oldId.Length)
                            .Where(x => x % 2 == 0)
                            .Select(x => Convert.ToByte(oldId.Substring(x, 2), 16))
                            .ToArray();

                        // The Guid byte constructor reads the first three groups little-endian, so
                        // hex 00112233445566778899AABBCCDDEEFF becomes
                        // 33221100-5544-7766-8899-aabbccddeeff.
                        fields[0] = new Guid(b).ToString();
                    }

                    if (!string.IsNullOrEmpty(fields[3]))
                    {
                        string newId = fields[3];

                        byte[] b = Enumerable.Range(0, newId.Length)
                            .Where(x => x % 2 == 0)
                            .Select(x => Convert.ToByte(newId.Substring(x, 2), 16))
                            .ToArray();

                        fields[3] = new Guid(b).ToString();
                    }
                }
            }
            catch
            { }
        }

        private void btnNativeTestConnection_Click(object sender, EventArgs e)
        {
            TestNativeDatabaseConnection();
        }

        /// <summary>
        /// Builds the native manager from the text box and the chosen database type and shows the
        /// outcome as the button colour: green on success, red on a false result or an exception.
        /// Step three reads that colour to decide whether to go on.
        /// </summary>
        private void TestNativeDatabaseConnection()
        {
            try
            {
                // The combo index is cast straight to DatabaseType, so the order of the combo
                // items has to match the enum's numeric values.
                nativeDbManager = new DatabaseManager(txbNativeConnectionString.Text, (DatabaseType)cbxDatabaseType.SelectedIndex);
                // The colour is reset first so a stale green from an earlier test cannot survive a
                // new attempt.
                btnNativeTestConnection.BackColor = SystemColors.Control;
                if (nativeDbManager.InitializeDatabase())
                {
                    btnNativeTestConnection.BackColor = Color.Green;
                }
                else
                {
                    btnNativeTestConnection.BackColor = Color.Red;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                btnNativeTestConnection.BackColor = Color.Red;
            }
        }

        private void btnCacheTestConnection_Click(object sender, EventArgs e)
        {
            TestCacheDatabaseConnection();
        }

        /// <summary>
        /// Same steps as the native test, for the cache connection string and button; the same
        /// database type applies to both databases.
        /// </summary>
        private void TestCacheDatabaseConnection()
        {
            try
            {
                cacheDbManager = new DatabaseManager(txbCacheConnectionString.Text, (DatabaseType)cbxDatabaseType.SelectedIndex);
                btnCacheTestConnection.BackColor = SystemColors.Control;
                if (cacheDbManager.InitializeDatabase())
                {
                    btnCacheTestConnection.BackColor = Color.Green;
                }
                else
                {
                    btnCacheTestConnection.BackColor = Color.Red;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                btnCacheTestConnection.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// CheckedChanged fires when Auto is cleared as well, so picking Manual again also refills
        /// both boxes with the environment values, overwriting typed text.
        /// </summary>
        private void rbtAuto_CheckedChanged(object sender, EventArgs e)
        {
            txbNativeConnectionString.Text = EnvironmentVariablesManager.NativeConnectionString;
            txbCacheConnectionString.Text = EnvironmentVariablesManager.CacheConnectionString;
        }

        /// <summary>
        /// Applies the Select All box to every table in the native list; individual boxes can still
        /// be changed afterwards without updating this one.
        /// </summary>
        private void cbxNative_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clstNativeList.Items.Count; i++)
            {
                clstNativeList.SetItemChecked(i, cbxNative.Checked);
            }
        }

        private void cbxCache_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clstCacheList.Items.Count; i++)
            {
                clstCacheList.SetItemChecked(i, cbxCache.Checked);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only sets the flag; the running update stops at its next check, after the current row's
        /// queries finish.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            cancel = true;
            WriteLog("Info", "Cancelled operation!!!");
        }

        /// <summary>
        /// Runs the whole conversion and reports the result in the header label. The native update
        /// is not undone if the cache part fails, and any exception ends the run with a message box
        /// and an error log entry.
        /// </summary>
        private void ExecuteQuery()
        {
            bool isCompleted = false;
            try
            {
                // Initialization
                btnCancel.Enabled = true;
                btnClose.Enabled = false;

                // The flag is cleared before the work starts so a Cancel press from an earlier run
                // does not stop this one.
                cancel = false;

                txbFullLogs.Text = "";
                txbSuccessQueryLog.Text = "";
                txbFailedQueryLog.Text = "";

                lstResult.Items.Clear();

                WriteLog("Info", "Started...");

                //Critical -1. For NATIVE DB
                UpdateTable(nativeDbManager, clstNativeList, "NATIVE");

                // When Cancel was pressed during the native update, the cache keys are never
                // touched and the cache tables keep their old ids.
                if (!cancel)
                {
                    if (!RemoveForeignKeys(cacheDbManager, cacheForeignKeyList))
                    {
                        // The keys dropped before the one that failed are created again; the
                        // others still stand and fail to be added.
                        CreateForeignKeys(cacheDbManager, cacheForeignKeyList);
                        throw new Exception("Failed to remove foreign key(s) from CACHE database");
                    }

                    // Critical -2. For CACHE DB
                    try
                    {
                        UpdateTable(cacheDbManager, clstCacheList, "CACHE");
                    }
                    catch
                    {
                        // The dropped keys are created again before the error is reported.
                        CreateForeignKeys(cacheDbManager, cacheForeignKeyList);
                        throw;
                    }

                    // Also runs when Cancel was pressed during the cache update, because
                    // UpdateTable returns normally on cancel.
                    if (!CreateForeignKeys(cacheDbManager, cacheForeignKeyList))
                    {
                        throw new Exception("Failed to create foreign key(s) in CACHE database");
                    }
                }

                WriteLog("Info", "Completed...");
                // A cancelled run still logs Completed but is reported as not completed.
                isCompleted = !cancel;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                WriteLog("Error", exception.Message);
            }

            lblStepInfo.Text = isCompleted ? "Conversion is completed successfully!" : "Conversion is not completed!";
            // Close becomes usable in every outcome, success, cancel or error, since it is the
            // only way out once step four is shown.
            btnClose.Enabled = true;
            btnCancel.Enabled = false;
        }

        /// <summary>
        /// Drops each listed constraint in order and stops at the first that fails, returning
        /// false; an empty list returns true without touching the database.
        /// </summary>
        private bool RemoveForeignKeys(DatabaseManager databaseManager, List<Field> foreignKeyList)
        {
            // Remove Foreign keys
            bool isSuccess = true;
            foreach (Field foreignKeyField in foreignKeyList)
            {
                WriteLog("Info", string.Format("Removing foreign key for {0} ==> {1} ==> {2}", foreignKeyField.Table.ToUpperInvariant(), foreignKeyField.Name.ToUpperInvariant(), foreignKeyField.Constraint.ToUpperInvariant()));
                isSuccess = databaseManager.RemoveForeignKey(foreignKeyField.Table, foreignKeyField.Constraint);
                if (!isSuccess)
                {
                    break;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// Unlike removal, this tries every listed key even after a failure, and returns false if
        /// any single creation failed.
        /// </summary>
        private bool CreateForeignKeys(DatabaseManager databaseManager, List<Field> foreignKeyList)
        {
            // Insert Foreign keys
            bool isSuccess = true;
            foreach (Field foreignKeyField in foreignKeyList)
            {
                WriteLog("Info", string.Format("Creating foreign key for {0} ==> {1} ==> {2}", foreignKeyField.Table.ToUpperInvariant(), foreignKeyField.Name.ToUpperInvariant(), foreignKeyField.Constraint.ToUpperInvariant()));
                if (!databaseManager.CreateForeignKey(foreignKeyField.Table, foreignKeyField.Name, foreignKeyField.ForeignTable, foreignKeyField.ForeignField, foreignKeyField.Constraint))
                {
                    isSuccess = false;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// For each checked table, counts its rows, then for every grid mapping row with both ids
        /// present issues one UPDATE per id column of that table, showing progress in a new result
        /// line. It returns early, without the closing log entry, once cancel is seen.
        /// </summary>
        private void UpdateTable(DatabaseManager dbManager, CheckedListBox clstTableList, string database)
        {
            if ((clstTableList.CheckedItems != null) && (clstTableList.CheckedItems.Count > 0))
            {
                WriteLog("Info", string.Format("Started updating databse:{0}", database.ToUpperInvariant()));
                foreach (DbTableInfo dbTableInfo in clstTableList.CheckedItems)
                {
                    // Pumps pending window messages so a Cancel click can set the flag before the
                    // next table starts.
                    Application.DoEvents(); // To get feedback      
                    if (cancel)
                    {
                        return;
                    }

                    int updatingIndex = 1;
                    int success = 0;

                    // Each table gets its own result line; SubItems[1] holds progress and
                    // SubItems[2] the success count, which the row loop updates in place.
                    ListViewItem item = lstResult.Items.Add(string.Format("Updating {0}-Table: {1}", database.ToUpperInvariant(), dbTableInfo.TableName.ToUpperInvariant()));

                    // A count of zero or less marks the table as empty and no UPDATE is sent for
                    // it.
                    var rows = dbManager.ExecuteSelectQuery(string.Format(SELECT_QUERY, dbTableInfo.TableName));
                    if (rows <= 0)
                    {
                        item.SubItems.Add("No record found");
                        item.SubItems.Add(success.ToString()); // for result
                    }
                    else
                    {
                        item.SubItems.Add(string.Format("{0} out of {1}", updatingIndex, dataGridView.Rows.Count));
                        item.SubItems.Add(success.ToString()); // for result

                        // The grid's last row is the empty new-row placeholder, so it is left out;
                        // with three data rows Rows.Count is 4 and the loop runs indices 0 to 2.
                        int totalCount = dataGridView.Rows.Count - 1;
                        for (int index = 0; index < totalCount; index++)
                        {
                            DataGridViewRow dataGridViewRow = dataGridView.Rows[index];

                            // Cells are found by the header names picked in step one, so the same
                            // mapping columns drive every table.
                            object oldObject = dataGridViewRow.Cells[cbxOldColumn.Text].Value;
                            object newObject = dataGridViewRow.Cells[cbxNewColumn.Text].Value;

                            // Rows with a missing or empty old or new id are logged as errors and
                            // not counted.
                            if ((oldObject != null) && (!string.IsNullOrEmpty(oldObject.ToString())) && (newObject != null) && (!string.IsNullOrEmpty(newObject.ToString())))
                            {
                                // Outer single quotes are stripped and inner ones doubled to fit
                                // the quoted literal in the query, so O'B becomes O''B.
                                var newIdValue = newObject.ToString().Trim('\'').Replace("'", "''");
                                var oldIdValue = oldObject.ToString().Trim('\'').Replace("'", "''");

                                foreach (string column in dbTableInfo.Columns)
                                {
                                    // For an old id ab12 and column UserGroupId this builds UPDATE
                                    // T SET USERGROUPID = 'new' WHERE UPPER(USERGROUPID) = 'AB12'.
                                    var query = string.Format(UPDATE_QUERY, dbTableInfo.TableName, column.ToUpperInvariant(), newIdValue, column.ToUpperInvariant(), oldIdValue.ToUpperInvariant());
                                    var result = dbManager.ExecuteQuery(query);
                                    // A result of -1 sends the query to the failed-query log; any
                                    // other value counts as a success there.
                                    WriteLog("Query", query, (result != -1));
                                }
                                // Counts mapping rows processed, not rows changed: it rises even
                                // when every query for that row failed or matched nothing.
                                success++; // For Success Count
                            }
                            else
                            {
                                WriteLog("Error", string.Format("Either Old ID [{0}] or New ID [{1}] value missing!", (oldObject?.ToString() ?? "NULL"), (newObject?.ToString() ?? "NULL")));
                            }

                            item.SubItems[1].Text = string.Format("{0} out of {1}", updatingIndex, totalCount);
                            item.SubItems[2].Text = success.ToString(); // for result

                            updatingIndex++;

                            Application.DoEvents();
                            if (cancel)
                            {
                                return;
                            }
                        }
                    }
                    // A one-millisecond pause between tables so the finished result line is
                    // painted before the next begins.
                    System.Threading.Thread.Sleep(1); // just to show the result
                }
                WriteLog("Info", string.Format("Completed updating databse:{0}", database.ToUpperInvariant()));
            }
        }

        /// <summary>
        /// Every entry goes to the full log as TYPE:text; QUERY entries are also copied to the
        /// success or failed box by isSuccess, and ERROR entries to the error box. Type names are
        /// compared case-insensitively.
        /// </summary>
        private void WriteLog(string logType, string logInfo, bool isSuccess = true)
        {
            // For Logs
            this.txbFullLogs.Text += Environment.NewLine + logType.ToUpperInvariant() + ":" + logInfo;
            if (logType.ToUpperInvariant() == "QUERY")
            {
                if (isSuccess)
                {
                    this.txbSuccessQueryLog.Text += Environment.NewLine + logInfo;
                }
                else
                {
                    this.txbFailedQueryLog.Text += Environment.NewLine + logInfo;
                }
            }

            if (logType.ToUpperInvariant() == "ERROR")
            {
                this.txbErrorLogs.Text += Environment.NewLine + logInfo;
            }
        }

        /// <summary>
        /// Advances first and steps back if the target step's checks fail, so currentStep always
        /// matches the tab shown.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            currentStep = currentStep + 1;
            if (!ShowCurrentStep())
            {
                currentStep -= 1;
            }
        }

        /// <summary>
        /// Passes isNext false so the checks for going forward are skipped when moving back.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            currentStep = currentStep - 1;
            if (!ShowCurrentStep(false))
            {
                currentStep += 1;
            }
        }

        /// <summary>
        /// Sets up the tables to convert in each database, each with the id columns to rewrite, and
        /// the cache foreign keys that reference UserGroup. All tables start checked, matching the
        /// checked Select All boxes from the designer.
        /// </summary>
        private void Initialize()
        {
            // Native
            var nativeTableList = new List<DbTableInfo> {  new DbTableInfo("UserGroup", new List<string> { "UserGroupId" }),
                                                           new DbTableInfo("UserGroupPrivilege", new List<string> { "UserGroupId" }),
                                                           new DbTableInfo("UserGroupPrivilegeSet", new List<string> { "UserGroupId" }),
                                                           new DbTableInfo("UserUserGroupRelationship", new List<string> { "UserGroupId" })
                                                        };

            // Cache                                                                             
            var cacheTableList = new List<DbTableInfo>() {new DbTableInfo("NativeUserGroupRelationship", new List<string> { "UserGroupId" }),
                                                          new DbTableInfo("RoleRelationship", new List<string> { "UserGroupId" }),
                                                          new DbTableInfo("UserGroup", new List<string> { "UserGroupId" }),
                                                          new DbTableInfo("UserUserGroupRelationship", new List<string> { "UserGroupId" })
                                                          };

            // Each key makes a cache relationship table's UserGroupId point at UserGroup, so those
            // ids could not be changed while the keys stand.
            cacheForeignKeyList.Add(new Field { Table = "RoleRelationship", Name = "UserGroupId", ForeignTable = "UserGroup", ForeignField = "UserGroupId", Constraint = "FK_RoleRln_UserGroupId" });
            cacheForeignKeyList.Add(new Field { Table = "NativeUserGroupRelationship", Name = "UserGroupId", ForeignTable = "UserGroup", ForeignField = "UserGroupId", Constraint = "FK_NtvUsrGrp_UserGroupId" });
            cacheForeignKeyList.Add(new Field { Table = "UserUserGroupRelationship", Name = "UserGroupId", ForeignTable = "UserGroup", ForeignField = "UserGroupId", Constraint = "FK_UsrUsrGrp_UserGroupId" });

            // by default tobe convertable tables list
            this.clstNativeList.DisplayMember = "TableName";

            foreach (DbTableInfo tableInfo in nativeTableList)
            {
                // Whole DbTableInfo objects are stored so UpdateTable can read TableName and
                // Columns from the checked items; DisplayMember only controls the shown text.
                this.clstNativeList.Items.Add(tableInfo, true);
            }

            // by default tobe convertable tables list
            this.clstCacheList.DisplayMember = "TableName";

            foreach (DbTableInfo tableInfo in cacheTableList)
            {
                this.clstCacheList.Items.Add(tableInfo, true);
            }

            // by default sql server DB 
            cbxDatabaseType.SelectedIndex = 0;
        }

        /// <summary>
        /// Checks the step currentStep now names and, if it passes, selects its tab and sets the
        /// buttons; returns false to make the caller undo the step change. Going back skips the
        /// checks, and a value outside 1 to 4 matches no case and returns true.
        /// </summary>
        private bool ShowCurrentStep(bool isNext = true)
        {
            bool isSuccess = true;
            switch (currentStep)
            {
                case 1:// CSV
                    {
                        this.lblStepInfo.Text = "Choose CSV file to import data in KCS";
                        // Tab indexes are zero-based, so step 1 selects tab 0.
                        this.tbcWizard.SelectTab(currentStep - 1);

                        this.btnPrevious.Visible = false;
                        this.btnNext.Visible = true;
                        break;
                    }
                case 2:// Database Connections
                    {
                        if (isNext)
                        {
                            if (String.IsNullOrEmpty(this.txtImportFile.Text))
                            {
                                MessageBox.Show("Please select .CSV file!", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                isSuccess = false;
                            }
                            else if (dataGridView.RowCount == 1/*last empty row*/)
                            {
                                // A grid with only its placeholder row holds no data, so a
                                // header-only CSV is rejected here.
                                MessageBox.Show("There is no record to convert", "No data found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                isSuccess = false;
                            }
                            else if ((cbxOldColumn.SelectedItem == null) || (cbxNewColumn.SelectedItem == null))
                            {
                                MessageBox.Show("Please select old/new column for mapping", "Mapping column", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                isSuccess = false;
                            }
                        }

                        if (isSuccess)
                        {
                            this.lblStepInfo.Text = "Provide database type AND connection strings";
                            this.tbcWizard.SelectTab(currentStep - 1);

                            this.btnPrevious.Visible = true;
                            this.btnNext.Visible = true;
                        }
                        break;
                    }
                case 3: // table selection
                    {
                        if (isNext)
                        {
                            if (String.IsNullOrEmpty(this.txbNativeConnectionString.Text))
                            {
                                MessageBox.Show("Native database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                isSuccess = false;
                            }
                            else if (String.IsNullOrEmpty(this.txbCacheConnectionString.Text))
                            {
                                MessageBox.Show("Cache database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                isSuccess = false;
                            }
                            else
                            {
                                // Navigation is disabled while both connection tests run, as they
                                // block the UI thread.
                                btnNext.Enabled = false;
                                btnPrevious.Enabled = false;
                                TestNativeDatabaseConnection();
                                TestCacheDatabaseConnection();
                                // The button colours set by the two test methods are the only
                                // result used; red or the reset control colour stops the move.
                                if (btnNativeTestConnection.BackColor != Color.Green)
                                {
                                    isSuccess = false;
                                }
                                else if (btnCacheTestConnection.BackColor != Color.Green)
                                {
                                    isSuccess = false;
                                }
                                btnNext.Enabled = true;
                                btnPrevious.Enabled = true;
                            }
                        }

                        if (isSuccess)
                        {
                            this.lblStepInfo.Text = "Select table(s) from NATIVE/CACHE database";
                            this.tbcWizard.SelectTab(currentStep - 1);

                            this.btnPrevious.Visible = true;
                            this.btnNext.Visible = true;

                            this.btnClose.Visible = false;
                        }
                        break;
                    }
                case 4:
                    {
                        if (isNext)
                        {
                            // Either database may be left with no tables, but not both.
                            if ((this.clstNativeList.CheckedItems.Count == 0) && (this.clstCacheList.CheckedItems.Count == 0))
                            {
                                MessageBox.Show("Please select table for NATIVE//CACHE database", "Missing table", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                isSuccess = false;
                            }
                            else if (MessageBox.Show("Are you sure to continue?" + Environment.NewLine + "Warning:Please take backup existing database(s)", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                isSuccess = false;
                            }
                        }

                        if (isSuccess)
                        {
                            // The conversion below runs synchronously inside this Next click, so
                            // the wizard stays on step four until it returns; Previous and Next
                            // are hidden so only Close remains afterwards.
                            this.lblStepInfo.Text = "Please wait...It takes time to process...";
                            this.tbcWizard.SelectTab(currentStep - 1);

                            this.btnNext.Visible = false;
                            this.btnPrevious.Visible = false;
                            this.btnClose.Visible = true;
                            // Do user group migration script
                            ExecuteQuery();
                        }

                        break;
                    }
            }
            return isSuccess;
        }
    }
}
