/*
 * A four-step Windows Forms wizard that reads a semicolon-delimited file pairing old identifiers
 * with new ones, then rewrites those identifiers in chosen tables of a SQL Server database. Step 1
 * loads the file into a grid and picks the old and new columns. Step 2 takes an instance id and a
 * connection string and tests the connection, step 3 picks tables, and step 4 runs the updates.
 * btnNext_Click and btnPrevious_Click move currentStep and let ShowCurrentStep check the step,
 * undoing the move when the check fails. Everything runs on the UI thread, and
 * Application.DoEvents lets the Cancel button set the shared cancel flag during a run.
 */
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// The form holds all wizard state in its controls. UpdateTable reads the grid, the two mapping
    /// combo boxes and the instance id text box directly when it runs, so nothing is copied between
    /// steps.
    /// </summary>
    public class frmCloudADConvertTool : Form
    {
        /// <summary>
        /// Single-value template: {0} is the table, {1} and {3} the column, {2} the new id, {4} the
        /// upper-cased old id and {5} the upper-cased instance id. A row matches only when its
        /// whole column value equals the old id once UPPER is applied to the column.
        /// </summary>
        private const string UPDATE_QUERY = "UPDATE [{0}]  SET {1} = '{2}' WHERE UPPER({3}) = '{4}' AND UPPER(KCSINSTANCEID) = '{5}'";
        /// <summary>
        /// Template for a column holding several ids in one value. REPLACE swaps every occurrence
        /// of the old id {4} inside column {1} for {2}, and LIKE limits the rows to those
        /// containing it within instance {5}. Unlike the single-value template, {4} is used without
        /// upper-casing.
        /// </summary>
        private const string UPDATE_QUERY_MULTIPLE_VALUE = "UPDATE [{0}]  SET {1} = REPLACE({1},'{4}','{2}') WHERE {3} LIKE '%{4}%' AND UPPER(KCSINSTANCEID) = '{5}'";

        /// <summary>
        /// Counts a table's rows for one instance. UpdateTable skips the table when the count is
        /// zero or less.
        /// </summary>
        private const string SELECT_QUERY = "SELECT COUNT(*) FROM [{0}] WHERE UPPER(KCSINSTANCEID)='{1}'";

        /// <summary>
        /// btnCancel_Click sets this, ExecuteQuery resets it, and UpdateTable checks it before each
        /// table and after each mapping row.
        /// </summary>
        private bool cancel;
        /// <summary>
        /// Each connection test replaces this instance. UpdateTable sends every query through
        /// whichever instance the last test created, which is why step 3 retests on Next.
        /// </summary>
        private DatabaseManager cloudDbManager;
        private IContainer components;
        private Panel pnlBottom;
        private OpenFileDialog openFileDialog;
        private Button btnPrevious;
        private Button btnNext;
        private Panel pnlTop;
        private Label lblStepInfo;
        private Panel pnlMain;
        private TabControl tbcWizard;
        private TabPage tbpStep1;
        private DataGridView dataGridView;
        private Panel pnlStep1Browse;
        private Button btnBrowse;
        private TextBox txtImportFile;
        private Label lblBrowseTitle;
        private TabPage tbpStep3;
        private CheckBox cbxCloud;
        private CheckedListBox clstCloudList;
        private TabPage tbpStep4;
        private TabPage tbpStep2;
        private ListView lstResult;
        private ColumnHeader colDescription;
        private ColumnHeader colProgress;
        private Button btnClose;
        private Button btnCancel;
        private TabControl tbcLog;
        private TabPage tbpFullLog;
        private TextBox txbFullLogs;
        private TabPage tbpSuccessQuery;
        private TextBox txbSuccessQueryLog;
        private TabPage tbpFailedQuery;
        private TextBox txbFailedQueryLog;
        private Label lblQueryLogs;
        private TextBox txbCloudConnectionString;
        private Label lblConnectionString;
        private Button btnCloudTestConnection;
        private ColumnHeader colResult;
        private TabPage tbpErrorLog;
        private TextBox txbErrorLogs;
        private Label lblNewColumn;
        private ComboBox cbxNewColumn;
        private Label lblOldColumn;
        private ComboBox cbxOldColumn;
        private Label lblMappingSign;
        private Label label1;
        private TextBox txbKcsInstanceId;
        /// <summary>
        /// The wizard step, counted from 1. ShowCurrentStep shows tab page currentStep - 1, because
        /// the four pages were added in step order.
        /// </summary>
        private int currentStep = 1;
        public frmCloudADConvertTool()
        {
            // InitializeComponent must run first, because Initialize fills clstCloudList and that
            // control is created there.
            InitializeComponent();
            Initialize();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Open .XSL/.csv File only";
            openFileDialog.Filter = "CSV Files (*.csv)|*.csv";

            // Cancelling the dialog leaves the previously chosen file and grid contents unchanged.
            if(openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            txtImportFile.Text = openFileDialog.FileName.ToString();
            ReadCSV(txtImportFile.Text);
        }

        /// <summary>
        /// Parses the file into a new DataTable. The first record becomes the column names, which
        /// also fill both mapping combo boxes. Each later record becomes a row after empty fields
        /// are set to null and fields 0 and 3 pass through ConvertToGuidString. Any exception is
        /// shown in a message box and ends the load.
        /// </summary>
        public void ReadCSV(string fileName)
        {
            try
            {
                btnBrowse.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                DataTable dataTable = new DataTable();
                using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(fileName))
                {
                    // The combo boxes are cleared before parsing. If parsing later fails, they can
                    // hold headers from the new file while the grid still shows the previous one.
                    cbxOldColumn.Items.Clear();
                    cbxNewColumn.Items.Clear();

                    // Fields are split on semicolons, not commas, and quoted fields may contain
                    // the delimiter.
                    parser.SetDelimiters(new string[] { ";" });
                    parser.HasFieldsEnclosedInQuotes = true;

                    // For an empty file this returns null, so the foreach throws and the catch
                    // below reports it.
                    string[] columns = parser.ReadFields();
                    foreach(string columnName in columns)
                    {
                        DataColumn dataColumn = new DataColumn(columnName);
                        dataColumn.AllowDBNull = true;

                        cbxOldColumn.Items.Add(columnName);
                        cbxNewColumn.Items.Add(columnName);

                        // A repeated header name makes this Add throw a DuplicateNameException,
                        // which ends the load.
                        dataTable.Columns.Add(dataColumn);
                    }                    

                    while (!parser.EndOfData)
                    {
                        //Making empty value as null
                        string[] fields = parser.ReadFields();
                        for (int indx = 0; indx < fields.Length; indx++)
                        {
                            // Empty fields become null so that ConvertToGuidString and
                            // UpdateTable's missing-value check treat them the same way.
                            if (fields[indx] == "")
                            {
                                fields[indx] = null;
                            }
                        }

                        ConvertToGuidString(ref fields);
                        // A record with more fields than there are columns makes Add throw an
                        // ArgumentException. A shorter record leaves the remaining cells empty.
                        dataTable.Rows.Add(fields);
                    }
                }
                // Binding happens only after the whole file parsed without error, so a failed load
                // never shows a partial table.
                dataGridView.DataSource = dataTable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

                // These lines run on both paths, because the catch above does not rethrow.
                btnBrowse.Enabled = true;
                Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Rewrites fields 0 and 3 in place, only for records with more than three fields. Each
        /// non-empty value is read as hex digit pairs and turned into a Guid string. Any failure is
        /// swallowed and leaves that field as read. If field 3 fails, field 0 stays converted. An
        /// odd-length value makes Substring throw on its last pair. A value that is not 32 hex
        /// digits yields a byte count other than 16, so the Guid constructor throws.
        /// </summary>
        private void ConvertToGuidString(ref string[] fields)
        {
            try
            {
                if(fields != null && fields.Length > 3)
                {
                    if(!string.IsNullOrEmpty(fields[0]))
                    {
                        string oldId = fields[0];
                        // Takes the characters at each even offset together with the next one and
                        // parses the pair as one base-16 byte. "0A1B" yields bytes 0x0A and 0x1B.
                        byte[] oldIdBytes = Enumerable.Range(0, oldId.Length)
                        .Where(x => x % 2 == 0)
                        .Select(x => Convert.ToByte(oldId.Substring(x, 2), 16))
                        .ToArray();
                        // The Guid byte-array constructor reads the first four bytes, then the
                        // next two, then the next two, as little-endian groups.
                        // "00112233445566778899AABBCCDDEEFF" therefore becomes
                        // "33221100-5544-7766-8899-aabbccddeeff".
                        fields[0] = new Guid(oldIdBytes).ToString();
                    }

                    if(!string.IsNullOrEmpty(fields[3]))
                    {
                        string newId = fields[3];
                        byte[] newIdBytes = Enumerable.Range(0, newId.Length)
                        .Where(x => x % 2 == 0)
                        .Select(x => Convert.ToByte(newId.Substring(x, 2), 16))
                        .ToArray();
                        fields[3] = new Guid(newIdBytes).ToString();
                    }

                }
            }
            catch
            { }
        }
        private void btnCloudTestConnection_Click(object sender, EventArgs e)
        {
            TestCloudDatabaseConnection();
        }

        /// <summary>
        /// Reports the result only through the test button's colour: green when InitializeDatabase
        /// returns true, red when it returns false or throws. ShowCurrentStep reads that colour in
        /// step 3. The reset to Control before the check stops an earlier green from counting.
        /// </summary>
        private void TestCloudDatabaseConnection()
        {
            try
            {
                cloudDbManager = new DatabaseManager(txbCloudConnectionString.Text, DatabaseType.SqlServer);
                btnCloudTestConnection.BackColor = SystemColors.Control;

                if (cloudDbManager.InitializeDatabase())
                {
                    btnCloudTestConnection.BackColor = Color.Green;
                }
                else
                {
                    btnCloudTestConnection.BackColor = Color.Red;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                btnCloudTestConnection.BackColor = Color.Red;
            }
        }

        private void cbxCloud_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every table item to match the Select All box. Checking single items does not
            // change the box.
            for(int i=0; i < clstCloudList.Items.Count; i++)
            {
                clstCloudList.SetItemCheckState(i, cbxCloud.Checked? CheckState.Checked : CheckState.Unchecked);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The flag takes effect only at UpdateTable's next check. This handler can run
            // mid-update only because UpdateTable pumps messages with Application.DoEvents.
            cancel = true;
            WriteLog("Info", "Cancelled operation!!!");
        }

        /// <summary>
        /// Runs the whole conversion synchronously from the step 4 Next click. It clears the full,
        /// success and failed query logs and the result list, runs UpdateTable against the cloud
        /// connection, and sets the header text to completed, cancelled or failed. Close stays
        /// disabled and Cancel enabled for the whole run.
        /// </summary>
        private void ExecuteQuery()
        {
            try
            {
                btnCancel.Enabled = true;
                btnClose.Enabled = false;

                cancel = false;
                txbFullLogs.Text = "";
                txbSuccessQueryLog.Text = "";
                txbFailedQueryLog.Text = "";
                lstResult.Items.Clear();

                WriteLog("Info", "Started...");

                UpdateTable(cloudDbManager, clstCloudList, "CLOUD");

                WriteLog("Info", "Completed...");
                lblStepInfo.Text = cancel ? "Conversion was cancelled!" : "Conversion is completed successfully!";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                WriteLog("Error", ex.Message);
                lblStepInfo.Text = "Conversion failed!";
            }
            // These lines run whether or not the run threw, so the wizard can always be closed
            // afterwards.
            btnClose.Enabled = true;
            btnCancel.Enabled = false;            
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
            // becomes O''Neil. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// For each checked table, it first counts the instance's rows and skips the table when
        /// there are none. It then walks the grid's mapping rows and, for each row with both ids
        /// present, runs one update per listed column. A result-list entry per table shows
        /// progress, as a row number out of a total, and the number of rows executed. It returns
        /// early on cancel, and then the completion message is not logged.
        /// </summary>
        private void UpdateTable(DatabaseManager dbManager, CheckedListBox clstTableList, string database)
        {
            if (clstTableList.CheckedItems == null || clstTableList.CheckedItems.Count <= 0)
            {
                return;
            }
            
            WriteLog("Info", string.Format("Started updating databse:{0}", database.ToUpperInvariant()));

            foreach (DbTableInfo table in clstTableList.CheckedItems)
            {
                Application.DoEvents();

                if (cancel)
                {
                    return;
                }

                // This is the row number shown in the Progress column, counted from 1, and it
                // advances for skipped rows too.
                int updateCount = 1;
                int executeCount = 0;

                ListViewItem item = lstResult.Items.Add(string.Format("Updating {0}-Table: {1}", database.ToUpperInvariant(), table.TableName.ToUpperInvariant()));

                if (dbManager.ExecuteSelectQuery(string.Format(SELECT_QUERY, table.TableName, EscapeSqlValue(txbKcsInstanceId.Text.Trim().ToUpperInvariant()))) <= 0)
                {
                    item.SubItems.Add("No record found");
                    item.SubItems.Add(executeCount.ToString());
                    continue;
                }

                item.SubItems.Add(string.Format("{0} out of {1}", updateCount, dataGridView.Rows.Count));
                item.SubItems.Add(executeCount.ToString());

                // This leaves out the grid's trailing new-row placeholder. A file with 5 data rows
                // gives Rows.Count 6, so rows 0 to 4 are processed.
                int totalRows = dataGridView.Rows.Count - 1;
                for (int rowIndex = 0; rowIndex < totalRows; rowIndex++)
                {
                    DataGridViewRow row = dataGridView.Rows[rowIndex];

                    // Cells are looked up by the header names chosen in the two combo boxes. That
                    // works because the combo items were filled from the same header record.
                    object updateId = row.Cells[cbxOldColumn.Text].Value;
                    object newId = row.Cells[cbxNewColumn.Text].Value;

                    // A row missing either id is logged as an error and skipped. It still advances
                    // the progress count but not executeCount.
                    if (updateId == null || string.IsNullOrEmpty(updateId.ToString()) || newId == null || string.IsNullOrEmpty(newId.ToString()))
                    {
                        WriteLog("Error", string.Format("Either Old ID [{0}] or New ID [{1}] value missing!", updateId != null ? updateId.ToString() : "NULL", newId != null ? newId.ToString() : "NULL"));
                    }
                    else
                    {
                        // Apostrophes at either end are stripped before escaping, so 'abc' becomes
                        // abc and then goes into the template.
                        string replaceWith = EscapeSqlValue(newId.ToString().Trim('\''));
                        string namebetreplaced = EscapeSqlValue(updateId.ToString().Trim('\''));

                        string updateQuery = "";
                        
                        // Each listed column of the table gets its own statement. Two columns and
                        // 10 usable rows give 20 statements.
                        foreach(string column in table.Columns)
                        {
                            if(table.HasMultipleValues)
                            {
                                updateQuery = string.Format(UPDATE_QUERY_MULTIPLE_VALUE, table.TableName, column.ToUpperInvariant(), replaceWith, column.ToUpperInvariant(), namebetreplaced, EscapeSqlValue(txbKcsInstanceId.Text.Trim().ToUpperInvariant()));
                            }
                            else
                            {
                                updateQuery = string.Format(UPDATE_QUERY, table.TableName, column.ToUpperInvariant(), replaceWith, column.ToUpperInvariant(), namebetreplaced.ToUpperInvariant(), EscapeSqlValue(txbKcsInstanceId.Text.Trim().ToUpperInvariant()));
                            }

                            int result = dbManager.ExecuteQuery(updateQuery);
                            // A return of -1 from ExecuteQuery is logged as a failed query. Any
                            // other value counts as success.
                            WriteLog("Query", updateQuery, !(result == -1));
                        }


                        // This counts mapping rows whose statements were sent, not database rows
                        // changed.
                        executeCount++;
                    }
                    item.SubItems[1].Text = string.Format("{0} out of {1}", updateCount, totalRows);
                    item.SubItems[2].Text = executeCount.ToString();
                    updateCount++;
                    Application.DoEvents();
                    if (cancel)
                    {
                        return;
                    }                    
                }                

                Thread.Sleep(1);
            }

            WriteLog("Info", string.Format("Completed updating databse:{0}", database.ToUpperInvariant()));

        }

        /// <summary>
        /// Appends every message to the full log as TYPE:message. QUERY messages also go to the
        /// success or failed tab depending on isSuccess, and ERROR messages go to the error tab.
        /// INFO messages appear only in the full log. Type matching ignores case through
        /// ToUpperInvariant.
        /// </summary>
        private void WriteLog(string logType, string logInfo, bool isSuccess = true)
        {
            txbFullLogs.Text = txbFullLogs.Text + Environment.NewLine + logType.ToUpperInvariant() + ":" + logInfo;

            if (logType.ToUpperInvariant() == "QUERY")
            {
                if (isSuccess)
                {
                    txbSuccessQueryLog.Text = txbSuccessQueryLog.Text + Environment.NewLine + logInfo;
                }
                else
                {
                    txbFailedQueryLog.Text = txbFailedQueryLog.Text + Environment.NewLine + logInfo;
                }
            }
            else if(logType.ToUpperInvariant() == "ERROR")
            {
                txbErrorLogs.Text = txbErrorLogs.Text + Environment.NewLine + logInfo;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The step moves first and is restored when ShowCurrentStep rejects it, so a failed
            // check keeps the current page.
            currentStep++;
            if (!ShowCurrentStep(true))
            {
                --currentStep;
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Moving back passes isNext false, which skips every check, so going back always
            // succeeds.
            currentStep--;
            if (!ShowCurrentStep(false))
            {
                ++currentStep;
            }
        }

        private void Initialize()
        {
            // Builds the fixed list of tables and id columns shown in step 3. Only TaskMailbox
            // passes a third argument of true. Every item starts checked, which matches the Select
            // All box starting checked.
            List<DbTableInfo> tables = new List<DbTableInfo>();

            tables.Add(new DbTableInfo("NativeUserGroupRelationship", new List<string>() { "UserId" }));

            tables.Add(new DbTableInfo("RoleRelationship", new List<string>() { "UserId" }));

            tables.Add(new DbTableInfo("TaskMailbox", new List<string> { "Handlers" }, true));

            tables.Add(new DbTableInfo("User", new List<string>() { "Id" }));

            tables.Add(new DbTableInfo("UserInfo", new List<string>() { "UserId" }));

            tables.Add(new DbTableInfo("UserPrivilege", new List<string>() { "UserId" }));

            tables.Add(new DbTableInfo("UserPrivilegeSet", new List<string>() { "UserId" }));

            tables.Add(new DbTableInfo("UserUserGroupRelationship", new List<string>() { "UserId" }));

            // The checked list shows each entry's TableName while keeping the whole object, which
            // UpdateTable reads from CheckedItems.
            clstCloudList.DisplayMember = "TableName";
            foreach (DbTableInfo item in tables)
            {
                clstCloudList.Items.Add(item, true);
            }
        }

        /// <summary>
        /// Checks and shows the page for currentStep, returning false to make the caller undo the
        /// step change. The checks run only when moving forward. Step 4 starts the conversion
        /// itself, so a successful Next from step 3 returns only after every update has finished.
        /// </summary>
        private bool ShowCurrentStep(bool isNext)
        {           
            bool isOk = true;
            switch (currentStep)
            {
                case 1:
                    lblStepInfo.Text = "Choose CSV file to import data in KCS";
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
                            isOk = false;
                        }
                        else if (dataGridView.RowCount == 1)
                        {
                            MessageBox.Show("There is no record to convert", "No data found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isOk = false;
                        }

                        else if(cbxOldColumn.SelectedItem == null || cbxNewColumn.SelectedItem == null)
                        {
                            MessageBox.Show("Please select old/new column for mapping", "Mapping column", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isOk = false;
                        }
                    }

                    if (isOk)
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
                        if (string.IsNullOrEmpty(txbKcsInstanceId.Text))
                        {
                            MessageBox.Show("Kcs Instance Id is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isOk = false;
                        }
                        else if (string.IsNullOrEmpty(txbCloudConnectionString.Text))
                        {
                            MessageBox.Show("Cloud database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isOk = false;
                        }
                        else
                        {
                            // Navigation is disabled while the synchronous connection test runs.
                            btnNext.Enabled = false;
                            btnPrevious.Enabled = false;
                            TestCloudDatabaseConnection();

                            // This relies on TestCloudDatabaseConnection leaving the button green
                            // only on success. The fresh test also updates cloudDbManager to the
                            // current connection string.
                            if(btnCloudTestConnection.BackColor != Color.Green)
                            {
                                isOk = false;
                            }
                            btnNext.Enabled = true;
                            btnPrevious.Enabled = true;
                        }
                    }

                    if (isOk)
                    {
                        lblStepInfo.Text = "Select table(s) from CLOUD database";
                        tbcWizard.SelectTab(currentStep - 1);
                        btnPrevious.Visible = true;
                        btnNext.Visible = true;
                        // Close is hidden on the table page and shown again on the run page in
                        // step 4.
                        btnClose.Visible = false;
                    }                    
                    break;
                case 4:
                    if(isNext)
                    {
                        if(clstCloudList.CheckedItems.Count == 0)
                        {
                            MessageBox.Show("Please select table for CLOUD database", "Missing table", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isOk = false;
                        }
                        else
                        {
                            // The instance id must be typed again and must match step 2, ignoring
                            // case. A cancelled input box returns an empty string, which fails
                            // whenever the step-2 id is non-empty.
                            string sharedInstanceId = Microsoft.VisualBasic.Interaction.InputBox("Please enter Kcs Instance Id", "Kcs Instance Id"); 
                            if(string.Compare(sharedInstanceId, txbKcsInstanceId.Text, StringComparison.OrdinalIgnoreCase) != 0)
                            {
                                isOk = false;
                                MessageBox.Show("Please enter correct Kcs Instance Id", "Incorrect Kcs Instance Id", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    if(isOk)
                    { 
                        lblStepInfo.Text = "Please wait...It takes time to process...";
                        tbcWizard.SelectTab(currentStep - 1);
                        btnNext.Visible = false;
                        btnPrevious.Visible = false;
                        btnClose.Visible = true;
                        // Previous and Next are hidden before the run starts, so step 4 is the
                        // last reachable page.
                        ExecuteQuery();
                    }
                    break;                    
            }

            return isOk;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Releases the designer container when one exists, then lets the base form dispose
                // its controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the click and check handlers. The wizard
        /// tab control sits 28 pixels above its panel with flat-button tabs, so its tab strip falls
        /// outside the panel and pages change only through ShowCurrentStep.
        /// </summary>
        private void InitializeComponent()
        {
            pnlBottom = new Panel();
            btnPrevious = new Button();
            btnNext = new Button();
            btnClose = new Button();
            openFileDialog = new OpenFileDialog();
            pnlTop = new Panel();
            lblStepInfo = new Label();
            pnlMain = new Panel();
            tbcWizard = new TabControl();
            tbpStep1 = new TabPage();
            dataGridView = new DataGridView();
            pnlStep1Browse = new Panel();
            lblMappingSign = new Label();
            lblNewColumn = new Label();
            cbxNewColumn = new ComboBox();
            lblOldColumn = new Label();
            cbxOldColumn = new ComboBox();
            btnBrowse = new Button();
            txtImportFile = new TextBox();
            lblBrowseTitle = new Label();
            tbpStep2 = new TabPage();
            txbKcsInstanceId = new TextBox();
            label1 = new Label();
            btnCloudTestConnection = new Button();
            txbCloudConnectionString = new TextBox();
            lblConnectionString = new Label();
            tbpStep3 = new TabPage();
            cbxCloud = new CheckBox();
            clstCloudList = new CheckedListBox();
            tbpStep4 = new TabPage();
            tbcLog = new TabControl();
            tbpFullLog = new TabPage();
            txbFullLogs = new TextBox();
            tbpSuccessQuery = new TabPage();
            txbSuccessQueryLog = new TextBox();
            tbpFailedQuery = new TabPage();
            txbFailedQueryLog = new TextBox();
            tbpErrorLog = new TabPage();
            txbErrorLogs = new TextBox();
            btnCancel = new Button();
            lblQueryLogs = new Label();
            lstResult = new ListView();
            colDescription = new ColumnHeader();
            colProgress = new ColumnHeader();
            colResult = new ColumnHeader();
            pnlBottom.SuspendLayout();
            pnlTop.SuspendLayout();
            pnlMain.SuspendLayout();
            tbcWizard.SuspendLayout();
            tbpStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
            pnlStep1Browse.SuspendLayout();
            tbpStep2.SuspendLayout();
            tbpStep3.SuspendLayout();
            tbpStep4.SuspendLayout();
            tbcLog.SuspendLayout();
            tbpFullLog.SuspendLayout();
            tbpSuccessQuery.SuspendLayout();
            tbpFailedQuery.SuspendLayout();
            tbpErrorLog.SuspendLayout();
            SuspendLayout();
            // 
            // pnlBottom
            // 
            pnlBottom.BorderStyle = BorderStyle.FixedSingle;
            pnlBottom.Controls.Add(btnPrevious);
            pnlBottom.Controls.Add(btnNext);
            pnlBottom.Controls.Add(btnClose);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 601);
            pnlBottom.Margin = new Padding(4);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(1079, 51);
            pnlBottom.TabIndex = 1;
            // 
            // btnPrevious
            // 
            btnPrevious.Location = new Point(816, 6);
            btnPrevious.Margin = new Padding(4);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new Size(121, 37);
            btnPrevious.TabIndex = 0;
            btnPrevious.Text = "<< Previous";
            btnPrevious.UseVisualStyleBackColor = true;
            btnPrevious.Visible = false;
            btnPrevious.Click += btnPrevious_Click;
            // 
            // btnNext
            // 
            btnNext.Location = new Point(944, 6);
            btnNext.Margin = new Padding(4);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(121, 37);
            btnNext.TabIndex = 0;
            btnNext.Text = "Next >>";
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += btnNext_Click;
            // 
            // btnClose
            // 
            btnClose.Enabled = false;
            btnClose.Location = new Point(944, 7);
            btnClose.Margin = new Padding(4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(121, 37);
            btnClose.TabIndex = 0;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Visible = false;
            btnClose.Click += btnClose_Click;
            // 
            // openFileDialog
            // 
            openFileDialog.Title = "Browse";
            // 
            // pnlTop
            // 
            pnlTop.BorderStyle = BorderStyle.FixedSingle;
            pnlTop.Controls.Add(lblStepInfo);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Location = new Point(0, 0);
            pnlTop.Margin = new Padding(4);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(1079, 50);
            pnlTop.TabIndex = 3;
            // 
            // lblStepInfo
            // 
            lblStepInfo.Dock = DockStyle.Fill;
            lblStepInfo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStepInfo.Location = new Point(0, 0);
            lblStepInfo.Margin = new Padding(4, 0, 4, 0);
            lblStepInfo.Name = "lblStepInfo";
            lblStepInfo.Size = new Size(1077, 48);
            lblStepInfo.TabIndex = 0;
            lblStepInfo.Text = "Choose CSV file to import data in ALDEVIK Cloud Admin";
            lblStepInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlMain
            // 
            pnlMain.BorderStyle = BorderStyle.Fixed3D;
            pnlMain.Controls.Add(tbcWizard);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 50);
            pnlMain.Margin = new Padding(4);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(1079, 551);
            pnlMain.TabIndex = 4;
            // 
            // tbcWizard
            // 
            tbcWizard.Appearance = TabAppearance.FlatButtons;
            tbcWizard.Controls.Add(tbpStep1);
            tbcWizard.Controls.Add(tbpStep2);
            tbcWizard.Controls.Add(tbpStep3);
            tbcWizard.Controls.Add(tbpStep4);
            tbcWizard.Location = new Point(0, -28);
            tbcWizard.Margin = new Padding(4);
            tbcWizard.Name = "tbcWizard";
            tbcWizard.Padding = new Point(0, 0);
            tbcWizard.SelectedIndex = 0;
            tbcWizard.Size = new Size(1079, 679);
            tbcWizard.TabIndex = 0;
            // 
            // tbpStep1
            // 
            tbpStep1.Controls.Add(dataGridView);
            tbpStep1.Controls.Add(pnlStep1Browse);
            tbpStep1.Location = new Point(4, 28);
            tbpStep1.Margin = new Padding(4);
            tbpStep1.Name = "tbpStep1";
            tbpStep1.Size = new Size(1071, 647);
            tbpStep1.TabIndex = 0;
            tbpStep1.Text = "Step - 1";
            tbpStep1.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Location = new Point(0, 86);
            dataGridView.Margin = new Padding(4);
            dataGridView.Name = "dataGridView";
            dataGridView.RowHeadersWidth = 51;
            dataGridView.Size = new Size(1068, 455);
            dataGridView.TabIndex = 1;
            // 
            // pnlStep1Browse
            // 
            pnlStep1Browse.BorderStyle = BorderStyle.FixedSingle;
            pnlStep1Browse.Controls.Add(lblMappingSign);
            pnlStep1Browse.Controls.Add(lblNewColumn);
            pnlStep1Browse.Controls.Add(cbxNewColumn);
            pnlStep1Browse.Controls.Add(lblOldColumn);
            pnlStep1Browse.Controls.Add(cbxOldColumn);
            pnlStep1Browse.Controls.Add(btnBrowse);
            pnlStep1Browse.Controls.Add(txtImportFile);
            pnlStep1Browse.Controls.Add(lblBrowseTitle);
            pnlStep1Browse.Dock = DockStyle.Top;
            pnlStep1Browse.Location = new Point(0, 0);
            pnlStep1Browse.Margin = new Padding(4);
            pnlStep1Browse.Name = "pnlStep1Browse";
            pnlStep1Browse.Size = new Size(1071, 78);
            pnlStep1Browse.TabIndex = 0;
            // 
            // lblMappingSign
            // 
            lblMappingSign.AutoSize = true;
            lblMappingSign.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMappingSign.Location = new Point(500, 44);
            lblMappingSign.Margin = new Padding(4, 0, 4, 0);
            lblMappingSign.Name = "lblMappingSign";
            lblMappingSign.Size = new Size(43, 29);
            lblMappingSign.TabIndex = 11;
            lblMappingSign.Text = ">>";
            // 
            // lblNewColumn
            // 
            lblNewColumn.AutoSize = true;
            lblNewColumn.Location = new Point(569, 50);
            lblNewColumn.Margin = new Padding(4, 0, 4, 0);
            lblNewColumn.Name = "lblNewColumn";
            lblNewColumn.Size = new Size(86, 17);
            lblNewColumn.TabIndex = 10;
            lblNewColumn.Text = "New Column";
            // 
            // cbxNewColumn
            // 
            cbxNewColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxNewColumn.FormattingEnabled = true;
            cbxNewColumn.Location = new Point(661, 47);
            cbxNewColumn.Margin = new Padding(4);
            cbxNewColumn.Name = "cbxNewColumn";
            cbxNewColumn.Size = new Size(188, 24);
            cbxNewColumn.TabIndex = 9;
            // 
            // lblOldColumn
            // 
            lblOldColumn.AutoSize = true;
            lblOldColumn.Location = new Point(189, 50);
            lblOldColumn.Margin = new Padding(4, 0, 4, 0);
            lblOldColumn.Name = "lblOldColumn";
            lblOldColumn.Size = new Size(81, 17);
            lblOldColumn.TabIndex = 8;
            lblOldColumn.Text = "Old Column";
            // 
            // cbxOldColumn
            // 
            cbxOldColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxOldColumn.FormattingEnabled = true;
            cbxOldColumn.Location = new Point(273, 47);
            cbxOldColumn.Margin = new Padding(4);
            cbxOldColumn.Name = "cbxOldColumn";
            cbxOldColumn.Size = new Size(188, 24);
            cbxOldColumn.TabIndex = 7;
            // 
            // btnBrowse
            // 
            btnBrowse.Location = new Point(953, 14);
            btnBrowse.Margin = new Padding(4);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(100, 28);
            btnBrowse.TabIndex = 6;
            btnBrowse.Text = "Browse...";
            btnBrowse.UseVisualStyleBackColor = true;
            btnBrowse.Click += btnBrowse_Click;
            // 
            // txtImportFile
            // 
            txtImportFile.BackColor = Color.White;
            txtImportFile.Location = new Point(83, 16);
            txtImportFile.Margin = new Padding(4);
            txtImportFile.Name = "txtImportFile";
            txtImportFile.ReadOnly = true;
            txtImportFile.Size = new Size(861, 22);
            txtImportFile.TabIndex = 5;
            // 
            // lblBrowseTitle
            // 
            lblBrowseTitle.AutoSize = true;
            lblBrowseTitle.Location = new Point(12, 20);
            lblBrowseTitle.Margin = new Padding(4, 0, 4, 0);
            lblBrowseTitle.Name = "lblBrowseTitle";
            lblBrowseTitle.Size = new Size(71, 17);
            lblBrowseTitle.TabIndex = 4;
            lblBrowseTitle.Text = "File Name";
            // 
            // tbpStep2
            // 
            tbpStep2.Controls.Add(txbKcsInstanceId);
            tbpStep2.Controls.Add(label1);
            tbpStep2.Controls.Add(btnCloudTestConnection);
            tbpStep2.Controls.Add(txbCloudConnectionString);
            tbpStep2.Controls.Add(lblConnectionString);
            tbpStep2.Location = new Point(4, 28);
            tbpStep2.Margin = new Padding(0);
            tbpStep2.Name = "tbpStep2";
            tbpStep2.Size = new Size(1071, 647);
            tbpStep2.TabIndex = 3;
            tbpStep2.Text = "Step - 2";
            tbpStep2.UseVisualStyleBackColor = true;
            // 
            // txbKcsInstanceId
            // 
            txbKcsInstanceId.Location = new Point(135, 54);
            txbKcsInstanceId.Name = "txbKcsInstanceId";
            txbKcsInstanceId.Size = new Size(776, 22);
            txbKcsInstanceId.TabIndex = 6;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(26, 57);
            label1.Name = "label1";
            label1.Size = new Size(103, 17);
            label1.TabIndex = 5;
            label1.Text = "Kcs Instnace Id";
            // 
            // btnCloudTestConnection
            // 
            btnCloudTestConnection.Location = new Point(939, 122);
            btnCloudTestConnection.Margin = new Padding(4);
            btnCloudTestConnection.Name = "btnCloudTestConnection";
            btnCloudTestConnection.Size = new Size(95, 73);
            btnCloudTestConnection.TabIndex = 4;
            btnCloudTestConnection.Text = "Test Connection";
            btnCloudTestConnection.UseVisualStyleBackColor = true;
            btnCloudTestConnection.Click += btnCloudTestConnection_Click;
            // 
            // txbCloudConnectionString
            // 
            txbCloudConnectionString.Location = new Point(29, 122);
            txbCloudConnectionString.Margin = new Padding(4);
            txbCloudConnectionString.Multiline = true;
            txbCloudConnectionString.Name = "txbCloudConnectionString";
            txbCloudConnectionString.ScrollBars = ScrollBars.Vertical;
            txbCloudConnectionString.Size = new Size(902, 73);
            txbCloudConnectionString.TabIndex = 3;
            txbCloudConnectionString.Text = "DATA SOURCE={SERVER};INITIAL CATALOG={DATABASE};USER ID={USER};PASSWORD={PASSWORD};ENLIST=False;Connection Timeout=30";
            // 
            // lblConnectionString
            // 
            lblConnectionString.AutoSize = true;
            lblConnectionString.Location = new Point(25, 102);
            lblConnectionString.Margin = new Padding(4, 0, 4, 0);
            lblConnectionString.Name = "lblConnectionString";
            lblConnectionString.Size = new Size(164, 17);
            lblConnectionString.TabIndex = 2;
            lblConnectionString.Text = "Cloud Connection String:";
            // 
            // tbpStep3
            // 
            tbpStep3.Controls.Add(cbxCloud);
            tbpStep3.Controls.Add(clstCloudList);
            tbpStep3.Location = new Point(4, 28);
            tbpStep3.Margin = new Padding(4);
            tbpStep3.Name = "tbpStep3";
            tbpStep3.Size = new Size(1071, 647);
            tbpStep3.TabIndex = 1;
            tbpStep3.Text = "Step - 3";
            tbpStep3.UseVisualStyleBackColor = true;
            // 
            // cbxCloud
            // 
            cbxCloud.AutoSize = true;
            cbxCloud.Checked = true;
            cbxCloud.CheckState = CheckState.Checked;
            cbxCloud.Location = new Point(188, 15);
            cbxCloud.Margin = new Padding(4);
            cbxCloud.Name = "cbxCloud";
            cbxCloud.Size = new Size(178, 21);
            cbxCloud.TabIndex = 1;
            cbxCloud.Text = "Select All (Cloud Table)";
            cbxCloud.UseVisualStyleBackColor = true;
            cbxCloud.CheckedChanged += cbxCloud_CheckedChanged;
            // 
            // clstCloudList
            // 
            clstCloudList.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            clstCloudList.FormattingEnabled = true;
            clstCloudList.Location = new Point(188, 43);
            clstCloudList.Margin = new Padding(4);
            clstCloudList.Name = "clstCloudList";
            clstCloudList.Size = new Size(585, 472);
            clstCloudList.TabIndex = 0;
            // 
            // tbpStep4
            // 
            tbpStep4.Controls.Add(tbcLog);
            tbpStep4.Controls.Add(btnCancel);
            tbpStep4.Controls.Add(lblQueryLogs);
            tbpStep4.Controls.Add(lstResult);
            tbpStep4.Location = new Point(4, 28);
            tbpStep4.Margin = new Padding(4);
            tbpStep4.Name = "tbpStep4";
            tbpStep4.Size = new Size(1071, 647);
            tbpStep4.TabIndex = 2;
            tbpStep4.Text = "Step - 4";
            tbpStep4.UseVisualStyleBackColor = true;
            // 
            // tbcLog
            // 
            tbcLog.Appearance = TabAppearance.FlatButtons;
            tbcLog.Controls.Add(tbpFullLog);
            tbcLog.Controls.Add(tbpSuccessQuery);
            tbcLog.Controls.Add(tbpFailedQuery);
            tbcLog.Controls.Add(tbpErrorLog);
            tbcLog.Location = new Point(12, 318);
            tbcLog.Margin = new Padding(4);
            tbcLog.Name = "tbcLog";
            tbcLog.SelectedIndex = 0;
            tbcLog.Size = new Size(1052, 220);
            tbcLog.TabIndex = 4;
            // 
            // tbpFullLog
            // 
            tbpFullLog.Controls.Add(txbFullLogs);
            tbpFullLog.Location = new Point(4, 28);
            tbpFullLog.Margin = new Padding(4);
            tbpFullLog.Name = "tbpFullLog";
            tbpFullLog.Padding = new Padding(4);
            tbpFullLog.Size = new Size(1044, 188);
            tbpFullLog.TabIndex = 0;
            tbpFullLog.Text = "Full Logs";
            tbpFullLog.UseVisualStyleBackColor = true;
            // 
            // txbFullLogs
            // 
            txbFullLogs.Dock = DockStyle.Fill;
            txbFullLogs.Location = new Point(4, 4);
            txbFullLogs.Margin = new Padding(4);
            txbFullLogs.Multiline = true;
            txbFullLogs.Name = "txbFullLogs";
            txbFullLogs.ScrollBars = ScrollBars.Both;
            txbFullLogs.Size = new Size(1036, 180);
            txbFullLogs.TabIndex = 4;
            txbFullLogs.WordWrap = false;
            // 
            // tbpSuccessQuery
            // 
            tbpSuccessQuery.Controls.Add(txbSuccessQueryLog);
            tbpSuccessQuery.Location = new Point(4, 28);
            tbpSuccessQuery.Margin = new Padding(4);
            tbpSuccessQuery.Name = "tbpSuccessQuery";
            tbpSuccessQuery.Padding = new Padding(4);
            tbpSuccessQuery.Size = new Size(1044, 188);
            tbpSuccessQuery.TabIndex = 1;
            tbpSuccessQuery.Text = "Success Query";
            tbpSuccessQuery.UseVisualStyleBackColor = true;
            // 
            // txbSuccessQueryLog
            // 
            txbSuccessQueryLog.Dock = DockStyle.Fill;
            txbSuccessQueryLog.Location = new Point(4, 4);
            txbSuccessQueryLog.Margin = new Padding(4);
            txbSuccessQueryLog.Multiline = true;
            txbSuccessQueryLog.Name = "txbSuccessQueryLog";
            txbSuccessQueryLog.ScrollBars = ScrollBars.Both;
            txbSuccessQueryLog.Size = new Size(1036, 180);
            txbSuccessQueryLog.TabIndex = 4;
            txbSuccessQueryLog.WordWrap = false;
            // 
            // tbpFailedQuery
            // 
            tbpFailedQuery.Controls.Add(txbFailedQueryLog);
            tbpFailedQuery.Location = new Point(4, 28);
            tbpFailedQuery.Margin = new Padding(4);
            tbpFailedQuery.Name = "tbpFailedQuery";
            tbpFailedQuery.Padding = new Padding(4);
            tbpFailedQuery.Size = new Size(1044, 188);
            tbpFailedQuery.TabIndex = 2;
            tbpFailedQuery.Text = "Failed Query";
            tbpFailedQuery.UseVisualStyleBackColor = true;
            // 
            // txbFailedQueryLog
            // 
            txbFailedQueryLog.Dock = DockStyle.Fill;
            txbFailedQueryLog.Location = new Point(4, 4);
            txbFailedQueryLog.Margin = new Padding(4);
            txbFailedQueryLog.Multiline = true;
            txbFailedQueryLog.Name = "txbFailedQueryLog";
            txbFailedQueryLog.ScrollBars = ScrollBars.Both;
            txbFailedQueryLog.Size = new Size(1036, 180);
            txbFailedQueryLog.TabIndex = 4;
            txbFailedQueryLog.WordWrap = false;
            // 
            // tbpErrorLog
            // 
            tbpErrorLog.Controls.Add(txbErrorLogs);
            tbpErrorLog.Location = new Point(4, 28);
            tbpErrorLog.Margin = new Padding(4);
            tbpErrorLog.Name = "tbpErrorLog";
            tbpErrorLog.Padding = new Padding(4);
            tbpErrorLog.Size = new Size(1044, 188);
            tbpErrorLog.TabIndex = 3;
            tbpErrorLog.Text = "Error Logs";
            tbpErrorLog.UseVisualStyleBackColor = true;
            // 
            // txbErrorLogs
            // 
            txbErrorLogs.Dock = DockStyle.Fill;
            txbErrorLogs.Location = new Point(4, 4);
            txbErrorLogs.Margin = new Padding(4);
            txbErrorLogs.Multiline = true;
            txbErrorLogs.Name = "txbErrorLogs";
            txbErrorLogs.ScrollBars = ScrollBars.Both;
            txbErrorLogs.Size = new Size(1036, 180);
            txbErrorLogs.TabIndex = 5;
            txbErrorLogs.WordWrap = false;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(937, 4);
            btnCancel.Margin = new Padding(4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(121, 37);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // lblQueryLogs
            // 
            lblQueryLogs.AutoSize = true;
            lblQueryLogs.Location = new Point(8, 298);
            lblQueryLogs.Margin = new Padding(4, 0, 4, 0);
            lblQueryLogs.Name = "lblQueryLogs";
            lblQueryLogs.Size = new Size(43, 17);
            lblQueryLogs.TabIndex = 2;
            lblQueryLogs.Text = "Logs:";
            // 
            // lstResult
            // 
            lstResult.Columns.AddRange(new ColumnHeader[] { colDescription, colProgress, colResult });
            lstResult.FullRowSelect = true;
            lstResult.GridLines = true;
            lstResult.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lstResult.HideSelection = false;
            lstResult.Location = new Point(8, 44);
            lstResult.Margin = new Padding(4);
            lstResult.Name = "lstResult";
            lstResult.Size = new Size(1049, 243);
            lstResult.TabIndex = 0;
            lstResult.UseCompatibleStateImageBehavior = false;
            lstResult.View = View.Details;
            // 
            // colDescription
            // 
            colDescription.Text = "Description";
            colDescription.Width = 495;
            // 
            // colProgress
            // 
            colProgress.Text = "Progress";
            colProgress.Width = 135;
            // 
            // colResult
            // 
            colResult.Text = "Result";
            colResult.Width = 135;
            // 
            // frmCloudADConvertTool
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1079, 652);
            Controls.Add(pnlMain);
            Controls.Add(pnlTop);
            Controls.Add(pnlBottom);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCloudADConvertTool";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cloud - AD to AD Convert Tool (User)";
            pnlBottom.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            pnlMain.ResumeLayout(false);
            tbcWizard.ResumeLayout(false);
            tbpStep1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
            pnlStep1Browse.ResumeLayout(false);
            pnlStep1Browse.PerformLayout();
            tbpStep2.ResumeLayout(false);
            tbpStep2.PerformLayout();
            tbpStep3.ResumeLayout(false);
            tbpStep3.PerformLayout();
            tbpStep4.ResumeLayout(false);
            tbpStep4.PerformLayout();
            tbcLog.ResumeLayout(false);
            tbpFullLog.ResumeLayout(false);
            tbpFullLog.PerformLayout();
            tbpSuccessQuery.ResumeLayout(false);
            tbpSuccessQuery.PerformLayout();
            tbpFailedQuery.ResumeLayout(false);
            tbpFailedQuery.PerformLayout();
            tbpErrorLog.ResumeLayout(false);
            tbpErrorLog.PerformLayout();
            ResumeLayout(false);
        }
    }
}
