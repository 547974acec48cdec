/*
 * A four-step wizard that loads a semicolon-delimited CSV of old and new identifiers into a grid,
 * then rewrites matching values in a fixed list of SQL Server tables for one instance id. Step 1
 * parses the file into a DataTable and fills both column pickers from its header row. Step 2
 * collects the instance id and a connection string and tests the connection. Step 3 picks tables,
 * and step 4 asks for the instance id again before UpdateTable runs one UPDATE per row, table and
 * column. The steps share currentStep, cloudDbManager, the grid contents, the picker selections
 * and the cancel flag, and every stage reports through WriteLog into four log boxes.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dorneno.Kcs.Core.Global;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;

#endregion

namespace Dorneno.Kcs.Configuration.Manager
{
    public class frmCloudADUserGroupConvertTool : Form
    {
        /// <summary>
        /// Placeholders: {0} table, {1} column to set, {2} new value, {3} column to match, {4}
        /// upper-cased old value, {5} upper-cased instance id. UpdateTable passes the same column
        /// for {1} and {3}, so each statement replaces a value in the column it matched on.
        /// </summary>
        private const string UPDATE_QUERY = "UPDATE {0}  SET {1} = '{2}' WHERE UPPER({3}) = '{4}' AND UPPER(KCSINSTANCEID) = '{5}'";
        /// <summary>
        /// Counts the rows that belong to the instance id; UpdateTable skips a table when the count
        /// is zero or less.
        /// </summary>
        private const string SELECT_QUERY = "SELECT COUNT(*) FROM {0} WHERE UPPER(KCSINSTANCEID)='{1}'";
        /// <summary>
        /// One-based wizard position; the matching tab is always selected with
        /// SelectTab(currentStep - 1).
        /// </summary>
        private int currentStep = 1;
        /// <summary>
        /// Set by the Cancel button and polled by UpdateTable after each Application.DoEvents call.
        /// </summary>
        private bool cancel;
        /// <summary>
        /// Replaced on every connection test; the update run uses whichever manager the last test
        /// created.
        /// </summary>
        private DatabaseManager cloudDbManager;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblStepInfo;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TabControl tbcWizard;
        private System.Windows.Forms.TabPage tbpStep1;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel pnlStep1Browse;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtImportFile;
        private System.Windows.Forms.Label lblBrowseTitle;
        private System.Windows.Forms.TabPage tbpStep3;
        private System.Windows.Forms.CheckBox cbxCloud;
        private System.Windows.Forms.CheckedListBox clstCloudList;
        private System.Windows.Forms.TabPage tbpStep4;
        private System.Windows.Forms.TabPage tbpStep2;
        private System.Windows.Forms.ListView lstResult;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colProgress;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tbcLog;
        private System.Windows.Forms.TabPage tbpFullLog;
        private System.Windows.Forms.TextBox txbFullLogs;
        private System.Windows.Forms.TabPage tbpSuccessQuery;
        private System.Windows.Forms.TextBox txbSuccessQueryLog;
        private System.Windows.Forms.TabPage tbpFailedQuery;
        private System.Windows.Forms.TextBox txbFailedQueryLog;
        private System.Windows.Forms.Label lblQueryLogs;
        private System.Windows.Forms.TextBox txbCloudConnectionString;
        private System.Windows.Forms.Label lblConnectionString;
        private System.Windows.Forms.Button btnCloudTestConnection;
        private System.Windows.Forms.ColumnHeader colResult;
        private System.Windows.Forms.TabPage tbpErrorLog;
        private System.Windows.Forms.TextBox txbErrorLogs;
        private System.Windows.Forms.Label lblNewColumn;
        private System.Windows.Forms.ComboBox cbxNewColumn;
        private System.Windows.Forms.Label lblOldColumn;
        private System.Windows.Forms.ComboBox cbxOldColumn;
        private System.Windows.Forms.Label lblMappingSign;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbKcsInstanceId;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmCloudADUserGroupConvertTool()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it fills clstCloudList, which
            // InitializeComponent creates.
            Initialize();
        }

        #region Private Methods

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Open .XSL/.csv File only";
            openFileDialog.Filter = "CSV Files (*.csv)|*.csv";
            var result = openFileDialog.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }

            txtImportFile.Text = openFileDialog.FileName.ToString();
            // Parsing starts as soon as a file is chosen, so the grid and column pickers reflect
            // the newest file.
            ReadCSV(txtImportFile.Text);
        }

        /// <summary>
        /// Read CSV file
        /// </summary>
        public void ReadCSV(string fileName)
        {
            try
            {
                // Browse stays disabled during the load and is re-enabled after the try/catch,
                // whether or not parsing failed.
                btnBrowse.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                var table = new DataTable();
                using (TextFieldParser csvParser = new TextFieldParser(fileName))
                {
                    cbxOldColumn.Items.Clear();
                    cbxNewColumn.Items.Clear();
                    // Fields are split on semicolons, and quoted fields may contain the delimiter.
                    csvParser.SetDelimiters(new string[] { ";" });
                    csvParser.HasFieldsEnclosedInQuotes = true;
                    // The first line is taken as the header. Each name becomes a DataTable column
                    // and an entry in both pickers. A repeated header name makes Columns.Add
                    // throw, and the catch below reports it.
                    string[] headerRow = csvParser.ReadFields();
                    // Create data Table using header row
                    foreach (var item in headerRow)
                    {
                        DataColumn column = new DataColumn(item);
                        column.AllowDBNull = true;
                        cbxOldColumn.Items.Add(item);
                        cbxNewColumn.Items.Add(item);
                        table.Columns.Add(column);       
                    }

                    while (!csvParser.EndOfData)
                    {
                        //Convert empty string to DB NULL
                        string[] fields = csvParser.ReadFields();
                        for (int i = 0; i < fields.Length; i++)
                        {
                            // Empty fields become null so the cell holds no value. UpdateTable
                            // later reads such a cell as an empty string and logs the row as
                            // missing an id.
                            if (fields[i] == "")
                            {
                                fields[i] = null;
                            }
                        }
                        // Rewrites positions 0 and 3 of this row in place before the row is
                        // stored.
                        ConvertToGuidString(ref fields);

                        // A line with more fields than header columns makes Rows.Add throw, which
                        // aborts the whole load. A shorter line leaves its trailing cells empty.
                        table.Rows.Add(fields);
                    }
                }

                // The grid keeps its default new-row placeholder at the bottom. This is why
                // UpdateTable stops one row early and step 2 treats a row count of 1 as no data.
                dataGridView.DataSource = table;
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            btnBrowse.Enabled = true;
            Cursor.Current = Cursors.Arrow;
        }


        /// <summary>
        /// Method to convert Old and New Id to GUID (from 32 length string to 36 length string)
        /// </summary>
        private void ConvertToGuidString(ref string[] fields)
        {
            // Runs only when the row has more than three fields. Each non-empty field at index 0
            // or 3 is read as hex, two characters per byte, and 32 characters give the 16 bytes
            // Guid requires. For example, "00112233445566778899AABBCCDDEEFF" becomes
            // "33221100-5544-7766-8899-aabbccddeeff", because Guid reverses the byte order of its
            // first three groups. An odd length, a non-hex character or a byte count other than 16
            // throws. The exception is swallowed and the field stays as read, while a field
            // already converted earlier in the same row keeps its new form.
            try
            {
                if (fields != null)
                {
                    if (fields.Length > 3)
                    {
                        if (!string.IsNullOrEmpty(fields[0]))
                        {
                            string oldId = fields[0];
                            var data = Enumerable.Range(0, oldId.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(oldId.Substring(x, 2), 16)).ToArray();
                            fields[0] = new Guid(data).ToString();
                        }
                        
                        if (!string.IsNullOrEmpty(fields[3]))
                        {
                            string newId = fields[3];
                            var data = Enumerable.Range(0, newId.Length)
                                .Where(x => x % 2 == 0).Select(x => Convert.ToByte(newId.Substring(x, 2), 16))
                                .ToArray();
                            fields[3] = new Guid(data).ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                return;   
            }
        }

        private void btnCloudTestConnection_Click(object sender, EventArgs e)
        {
            TestCloudDatabaseConnection();
        }

        private void TestCloudDatabaseConnection()
        {
            try
            {
                // A new manager is built from the current text each time. The button colour is
                // reset first so that a green result from an earlier test cannot carry over, since
                // step 3 reads this colour as the test result.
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                btnCloudTestConnection.BackColor = Color.Red;
            }
        }

        private void cbxCloud_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clstCloudList.Items.Count; i++)
            {
                // Applies the "select all" box to every table entry.
                clstCloudList.SetItemCheckState(i, cbxCloud.Checked ? CheckState.Checked : CheckState.Unchecked);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only raises the flag. The running loop sees it at its next DoEvents check, and
            // updates already executed stay in place.
            cancel = true;
            WriteLog("Info", "Cancelled operation!!!", true);
        }

        private void ExecuteQuery()
        {
            try
            {
                // Close is locked and Cancel unlocked while the run is in progress. Both are
                // restored below after success or an exception.
                btnCancel.Enabled = true;
                btnClose.Enabled = false;
                cancel = false;
                txbFullLogs.Text = "";
                txbSuccessQueryLog.Text = "";
                txbFailedQueryLog.Text = "";
                lstResult.Items.Clear();
                WriteLog("Info", "Started...", true);

                // The "CLOUD" label is used only in log and progress text.
                UpdateTable(cloudDbManager, clstCloudList, "CLOUD");

                WriteLog("Info", "Completed...", true);
                // The final message depends on the cancel flag. After a cancel, UpdateTable
                // returns early, but "Completed..." is still logged here.
                lblStepInfo.Text = cancel ? "Conversion was cancelled!" : "Conversion is completed successfully!";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                WriteLog("Error", ex.Message, true);
                lblStepInfo.Text = "Conversion failed!";
            }
            btnClose.Enabled = true;
            btnCancel.Enabled = false;
        }

        private void UpdateTable(DatabaseManager dbManager, CheckedListBox clstTableList, string database)
        {
            // When no table is checked, nothing is logged or executed.
            if (clstTableList.CheckedItems != null && clstTableList.CheckedItems.Count > 0)
            {
                WriteLog("Info", string.Format("Started updating databse:{0}", database.ToUpperInvariant()), true);
                // The checked items are the DbTableInfo objects added in Initialize.
                foreach (DbTableInfo table in clstTableList.CheckedItems)
                {
                    // The work runs on the UI thread, so DoEvents is what lets a Cancel click and
                    // progress repaints get through.
                    Application.DoEvents();
                    if (cancel) return;
                    int index = 1;
                    int successRecord = 0;
                    var item = lstResult.Items.Add(string.Format("Updating {0}-Table: {1}", database.ToUpperInvariant(), table.TableName.ToUpperInvariant()));
                    // The instance id is trimmed, upper-cased and has its single quotes doubled
                    // before it is placed inside the quoted SQL literal.
                    var checkQueryRes = dbManager.ExecuteSelectQuery(string.Format(SELECT_QUERY, table.TableName, txbKcsInstanceId.Text.Trim().ToUpperInvariant().Replace("'", "''")));
                    if (checkQueryRes <= 0)
                    {
                        item.SubItems.Add("No record found");
                        item.SubItems.Add(successRecord.ToString());
                        Thread.Sleep(1);
                        continue;
                    }
                    // Creates the Progress and Result sub-items, which the row loop later rewrites
                    // through SubItems[1] and SubItems[2].
                    item.SubItems.Add(string.Format("{0} out of {1}", index, dataGridView.Rows.Count));
                    item.SubItems.Add(successRecord.ToString());
                    // Excludes the grid's trailing placeholder row. For example, 10 CSV data lines
                    // give Rows.Count 11, so dataCount is 10.
                    var dataCount = dataGridView.Rows.Count - 1;
                    for (int i = 0; i < dataCount; i++)
                    {
                        var columns = dataGridView.Rows[i];

                        // Cells are looked up by the header names chosen in the two pickers.
                        var oldValue = columns.Cells[cbxOldColumn.Text].Value;
                        var newValue = columns.Cells[cbxNewColumn.Text].Value;
                        // Both ids must be present. An empty CSV field arrives here as a DB null,
                        // whose text is empty, so it falls to the error branch.
                        if (oldValue != null && !string.IsNullOrEmpty(oldValue.ToString()) && newValue != null && !string.IsNullOrEmpty(newValue.ToString()))
                        {
                            // Surrounding single quotes are stripped from each id. Any quotes left
                            // inside are doubled when the query is built.
                            string newVal = newValue.ToString().Trim('\'');
                            string oldVal = oldValue.ToString().Trim('\'');
                            string updateQuery = "";
                            bool allUpdated = true;

                            // Each column listed for the table gets its own UPDATE. The row counts
                            // as a success only if none of them returns -1, so a statement that
                            // touches zero rows still counts as success.
                            foreach (var column in table.Columns)
                            {
                                // The old value is upper-cased to compare against UPPER(column).
                                // The new value is written in its original case.
                                updateQuery = string.Format(UPDATE_QUERY, table.TableName, column.ToUpperInvariant(), newVal.Replace("'", "''"), column.ToUpperInvariant(), oldVal.ToUpperInvariant().Replace("'", "''"), txbKcsInstanceId.Text.Trim().ToUpperInvariant().Replace("'", "''"));
                                var updateResult = dbManager.ExecuteQuery(updateQuery);
                                WriteLog("Query", updateQuery, updateResult != -1);
                                allUpdated &= updateResult != -1;
                            }
                            if (allUpdated)
                            {
                                successRecord++;
                            }
                        }
                        else
                        {
                            WriteLog("Error", string.Format("Either Old ID [{0}] or New ID [{1}] value missing!", oldValue != null ? oldValue.ToString() : "NULL", newValue != null ? newValue.ToString() : "NULL"), true);
                        }
                        // Progress shows the position of the row just processed out of dataCount.
                        item.SubItems[1].Text = string.Format("{0} out of {1}", index, dataCount);
                        item.SubItems[2].Text = successRecord.ToString();
                        index++;
                        Application.DoEvents();
                        // Cancelling stops after the current row, leaving earlier rows and tables
                        // already updated.
                        if (cancel) { return; }
                    }
                    Thread.Sleep(1);

                }
                WriteLog("Info", string.Format("Completed updating databse:{0}", database.ToUpperInvariant()), true);
            }
        }

        private void WriteLog(string logType, string logInfo, bool isSuccess = true)
        {
            // Every entry is added to the full log as TYPE:text. QUERY entries also go to the
            // success or failed box depending on isSuccess, and ERROR entries also go to the error
            // box. Each call rebuilds the box's whole Text.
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

            if (logType.ToUpperInvariant() == "ERROR")
            {
                txbErrorLogs.Text = txbErrorLogs.Text + Environment.NewLine + logInfo;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The step is advanced first so ShowCurrentStep validates the target step. If that
            // step refuses, the counter is rolled back.
            currentStep++;
            if (!ShowCurrentStep(true))
            {
                currentStep--;   
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Moving back skips validation, because ShowCurrentStep checks inputs only when isNext
            // is true.
            currentStep--;
            if (!ShowCurrentStep(false))
            {
                currentStep++;
            }
        }

        private void Initialize()
        {
            List<DbTableInfo> tables = new List<DbTableInfo>();
            // Each entry names a table and the columns holding the id to replace; UserGroup
            // matches on Id, and the others on UserGroupId.
            tables.Add(new DbTableInfo("NativeUserGroupRelationship", new List<string>(){ "UserGroupId" }));
            tables.Add(new DbTableInfo("RoleRelationship", new List<string>(){ "UserGroupId" }));
            tables.Add(new DbTableInfo("UserGroup", new List<string>(){ "Id" }));
            tables.Add(new DbTableInfo("UserGroupMailbox", new List<string>(){ "UserGroupId" }));
            tables.Add(new DbTableInfo("UserGroupPrivilege", new List<string>(){ "UserGroupId" }));
            tables.Add(new DbTableInfo("UserGroupPrivilegeSet", new List<string>(){ "UserGroupId" }));
            tables.Add(new DbTableInfo("UserUserGroupRelationship", new List<string>(){ "UserGroupId" }));
                
            clstCloudList.DisplayMember = "TableName";
            foreach (DbTableInfo allTable in tables)
            {
                // Tables are added already checked, which matches the initially checked "select
                // all" box.
                clstCloudList.Items.Add(allTable, true);
            }
        }

        private bool ShowCurrentStep(bool isNext)
        {
            bool canProceed = true;
            switch (currentStep)
            {
                case 1:
                    lblStepInfo.Text = "Choose CSV file to import data in KCS";
                    tbcWizard.SelectTab(currentStep - 1);
                    btnPrevious.Visible = false;
                    btnNext.Visible = true;
                    break;
                case 2:
                    // The checks below guard leaving step 1. A row count of 1 means only the
                    // placeholder row exists, so the file held no data lines.
                    if (isNext)
                    {
                        if (string.IsNullOrEmpty(txtImportFile.Text))
                        {
                            MessageBox.Show("Please select .CSV file!", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            canProceed = false;
                        }
                        else if (dataGridView.RowCount == 1)
                        {
                            MessageBox.Show("There is no record to convert", "No data found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            canProceed = false;
                        }
                        else if (cbxOldColumn.SelectedItem == null || cbxNewColumn.SelectedItem == null)
                        {
                            MessageBox.Show("Please select old/new column for mapping", "Mapping column", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            canProceed = false;
                        }
                    }

                    if (canProceed)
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
                        // These checks guard leaving step 2; the connection must test green before
                        // tables can be chosen.
                        if (string.IsNullOrEmpty(txbKcsInstanceId.Text))
                        {
                            MessageBox.Show("Kcs Instance Id is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            canProceed = false;
                        }
                        else if (string.IsNullOrEmpty(txbCloudConnectionString.Text))
                        {
                            MessageBox.Show("Cloud database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            canProceed = false;
                        }
                        else
                        {
                            // Navigation is locked while the connection test runs.
                            btnNext.Enabled = false;
                            btnPrevious.Enabled = false;

                            TestCloudDatabaseConnection();

                            // The test reports only through the button colour, so anything other
                            // than green blocks the step.
                            if (btnCloudTestConnection.BackColor != Color.Green)
                            {
                                canProceed = false;
                            }

                            btnNext.Enabled = true;
                            btnPrevious.Enabled = true;
                        }
                    }

                    if (canProceed)
                    {
                        lblStepInfo.Text = "Select table(s) from CLOUD database";
                        tbcWizard.SelectTab(currentStep - 1);
                        btnPrevious.Visible = true;
                        btnNext.Visible = true;
                        btnClose.Visible = false;
                    }

                    break;
                case 4:
                    if (isNext)
                    {
                        if (clstCloudList.CheckedItems.Count == 0)
                        {
                            MessageBox.Show("Please select table for CLOUD database", "Missing table", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            canProceed = false;
                        }
                        else
                        {
                            // As a final confirmation before writing, the instance id must be
                            // retyped. It is compared case-insensitively with the one from step 2,
                            // and a mismatch keeps the wizard on step 3.
                            var enteredInstanceId = Interaction.InputBox("Please enter Kcs Instance Id", "Kcs Instance Id", "");
                            if (string.Compare(enteredInstanceId, txbKcsInstanceId.Text,StringComparison.OrdinalIgnoreCase) != 0)
                            {
                                canProceed = false;
                                MessageBox.Show("Please enter correct Kcs Instance Id", "Incorrect Kcs Instance Id", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }

                    if (canProceed)
                    {
                        lblStepInfo.Text = "Please wait...It takes time to process...";
                        tbcWizard.SelectTab(currentStep - 1);
                        btnNext.Visible = false;
                        btnPrevious.Visible = false;
                        btnClose.Visible = true;
                        // The tab is switched first, and then the whole update runs synchronously
                        // inside this Next click.
                        ExecuteQuery();
                    }

                    break;
            }

            return canProceed;
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on an explicit dispose, then lets the base
            // form clean up.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblStepInfo = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tbcWizard = new System.Windows.Forms.TabControl();
            this.tbpStep1 = new System.Windows.Forms.TabPage();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.pnlStep1Browse = new System.Windows.Forms.Panel();
            this.lblMappingSign = new System.Windows.Forms.Label();
            this.lblNewColumn = new System.Windows.Forms.Label();
            this.cbxNewColumn = new System.Windows.Forms.ComboBox();
            this.lblOldColumn = new System.Windows.Forms.Label();
            this.cbxOldColumn = new System.Windows.Forms.ComboBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtImportFile = new System.Windows.Forms.TextBox();
            this.lblBrowseTitle = new System.Windows.Forms.Label();
            this.tbpStep2 = new System.Windows.Forms.TabPage();
            this.txbKcsInstanceId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCloudTestConnection = new System.Windows.Forms.Button();
            this.txbCloudConnectionString = new System.Windows.Forms.TextBox();
            this.lblConnectionString = new System.Windows.Forms.Label();
            this.tbpStep3 = new System.Windows.Forms.TabPage();
            this.cbxCloud = new System.Windows.Forms.CheckBox();
            this.clstCloudList = new System.Windows.Forms.CheckedListBox();
            this.tbpStep4 = new System.Windows.Forms.TabPage();
            this.tbcLog = new System.Windows.Forms.TabControl();
            this.tbpFullLog = new System.Windows.Forms.TabPage();
            this.txbFullLogs = new System.Windows.Forms.TextBox();
            this.tbpSuccessQuery = new System.Windows.Forms.TabPage();
            this.txbSuccessQueryLog = new System.Windows.Forms.TextBox();
            this.tbpFailedQuery = new System.Windows.Forms.TabPage();
            this.txbFailedQueryLog = new System.Windows.Forms.TextBox();
            this.tbpErrorLog = new System.Windows.Forms.TabPage();
            this.txbErrorLogs = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblQueryLogs = new System.Windows.Forms.Label();
            this.lstResult = new System.Windows.Forms.ListView();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colProgress = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tbcWizard.SuspendLayout();
            this.tbpStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.pnlStep1Browse.SuspendLayout();
            this.tbpStep2.SuspendLayout();
            this.tbpStep3.SuspendLayout();
            this.tbpStep4.SuspendLayout();
            this.tbcLog.SuspendLayout();
            this.tbpFullLog.SuspendLayout();
            this.tbpSuccessQuery.SuspendLayout();
            this.tbpFailedQuery.SuspendLayout();
            this.tbpErrorLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBottom.Controls.Add(this.btnPrevious);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 601);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(4);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1079, 51);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(816, 6);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(121, 37);
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.Text = "<< Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Visible = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(944, 6);
            this.btnNext.Margin = new System.Windows.Forms.Padding(4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(121, 37);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "Next >>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(944, 7);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(121, 37);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Browse";
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.lblStepInfo);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1079, 50);
            this.pnlTop.TabIndex = 3;
            // 
            // lblStepInfo
            // 
            this.lblStepInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStepInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepInfo.Location = new System.Drawing.Point(0, 0);
            this.lblStepInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStepInfo.Name = "lblStepInfo";
            this.lblStepInfo.Size = new System.Drawing.Size(1077, 48);
            this.lblStepInfo.TabIndex = 0;
            this.lblStepInfo.Text = "Choose CSV file to import data in ALDEVIK Cloud Admin";
            this.lblStepInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMain.Controls.Add(this.tbcWizard);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 50);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1079, 551);
            this.pnlMain.TabIndex = 4;
            // 
            // tbcWizard
            // 
            this.tbcWizard.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tbcWizard.Controls.Add(this.tbpStep1);
            this.tbcWizard.Controls.Add(this.tbpStep2);
            this.tbcWizard.Controls.Add(this.tbpStep3);
            this.tbcWizard.Controls.Add(this.tbpStep4);
            this.tbcWizard.Location = new System.Drawing.Point(0, -28);
            this.tbcWizard.Margin = new System.Windows.Forms.Padding(4);
            this.tbcWizard.Name = "tbcWizard";
            this.tbcWizard.Padding = new System.Drawing.Point(0, 0);
            this.tbcWizard.SelectedIndex = 0;
            this.tbcWizard.Size = new System.Drawing.Size(1079, 679);
            this.tbcWizard.TabIndex = 0;
            // 
            // tbpStep1
            // 
            this.tbpStep1.Controls.Add(this.dataGridView);
            this.tbpStep1.Controls.Add(this.pnlStep1Browse);
            this.tbpStep1.Location = new System.Drawing.Point(4, 28);
            this.tbpStep1.Margin = new System.Windows.Forms.Padding(4);
            this.tbpStep1.Name = "tbpStep1";
            this.tbpStep1.Size = new System.Drawing.Size(1071, 647);
            this.tbpStep1.TabIndex = 0;
            this.tbpStep1.Text = "Step - 1";
            this.tbpStep1.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new System.Drawing.Point(0, 86);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 51;
            this.dataGridView.Size = new System.Drawing.Size(1068, 455);
            this.dataGridView.TabIndex = 1;
            // 
            // pnlStep1Browse
            // 
            this.pnlStep1Browse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStep1Browse.Controls.Add(this.lblMappingSign);
            this.pnlStep1Browse.Controls.Add(this.lblNewColumn);
            this.pnlStep1Browse.Controls.Add(this.cbxNewColumn);
            this.pnlStep1Browse.Controls.Add(this.lblOldColumn);
            this.pnlStep1Browse.Controls.Add(this.cbxOldColumn);
            this.pnlStep1Browse.Controls.Add(this.btnBrowse);
            this.pnlStep1Browse.Controls.Add(this.txtImportFile);
            this.pnlStep1Browse.Controls.Add(this.lblBrowseTitle);
            this.pnlStep1Browse.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStep1Browse.Location = new System.Drawing.Point(0, 0);
            this.pnlStep1Browse.Margin = new System.Windows.Forms.Padding(4);
            this.pnlStep1Browse.Name = "pnlStep1Browse";
            this.pnlStep1Browse.Size = new System.Drawing.Size(1071, 78);
            this.pnlStep1Browse.TabIndex = 0;
            // 
            // lblMappingSign
            // 
            this.lblMappingSign.AutoSize = true;
            this.lblMappingSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMappingSign.Location = new System.Drawing.Point(500, 44);
            this.lblMappingSign.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMappingSign.Name = "lblMappingSign";
            this.lblMappingSign.Size = new System.Drawing.Size(43, 29);
            this.lblMappingSign.TabIndex = 11;
            this.lblMappingSign.Text = ">>";
            // 
            // lblNewColumn
            // 
            this.lblNewColumn.AutoSize = true;
            this.lblNewColumn.Location = new System.Drawing.Point(569, 50);
            this.lblNewColumn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNewColumn.Name = "lblNewColumn";
            this.lblNewColumn.Size = new System.Drawing.Size(86, 17);
            this.lblNewColumn.TabIndex = 10;
            this.lblNewColumn.Text = "New Column";
            // 
            // cbxNewColumn
            // 
            this.cbxNewColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNewColumn.FormattingEnabled = true;
            this.cbxNewColumn.Location = new System.Drawing.Point(661, 47);
            this.cbxNewColumn.Margin = new System.Windows.Forms.Padding(4);
            this.cbxNewColumn.Name = "cbxNewColumn";
            this.cbxNewColumn.Size = new System.Drawing.Size(188, 24);
            this.cbxNewColumn.TabIndex = 9;
            // 
            // lblOldColumn
            // 
            this.lblOldColumn.AutoSize = true;
            this.lblOldColumn.Location = new System.Drawing.Point(189, 50);
            this.lblOldColumn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOldColumn.Name = "lblOldColumn";
            this.lblOldColumn.Size = new System.Drawing.Size(81, 17);
            this.lblOldColumn.TabIndex = 8;
            this.lblOldColumn.Text = "Old Column";
            // 
            // cbxOldColumn
            // 
            this.cbxOldColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOldColumn.FormattingEnabled = true;
            this.cbxOldColumn.Location = new System.Drawing.Point(273, 47);
            this.cbxOldColumn.Margin = new System.Windows.Forms.Padding(4);
            this.cbxOldColumn.Name = "cbxOldColumn";
            this.cbxOldColumn.Size = new System.Drawing.Size(188, 24);
            this.cbxOldColumn.TabIndex = 7;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(953, 14);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(100, 28);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtImportFile
            // 
            this.txtImportFile.BackColor = System.Drawing.Color.White;
            this.txtImportFile.Location = new System.Drawing.Point(83, 16);
            this.txtImportFile.Margin = new System.Windows.Forms.Padding(4);
            this.txtImportFile.Name = "txtImportFile";
            this.txtImportFile.ReadOnly = true;
            this.txtImportFile.Size = new System.Drawing.Size(861, 22);
            this.txtImportFile.TabIndex = 5;
            // 
            // lblBrowseTitle
            // 
            this.lblBrowseTitle.AutoSize = true;
            this.lblBrowseTitle.Location = new System.Drawing.Point(12, 20);
            this.lblBrowseTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBrowseTitle.Name = "lblBrowseTitle";
            this.lblBrowseTitle.Size = new System.Drawing.Size(71, 17);
            this.lblBrowseTitle.TabIndex = 4;
            this.lblBrowseTitle.Text = "File Name";
            // 
            // tbpStep2
            // 
            this.tbpStep2.Controls.Add(this.txbKcsInstanceId);
            this.tbpStep2.Controls.Add(this.label1);
            this.tbpStep2.Controls.Add(this.btnCloudTestConnection);
            this.tbpStep2.Controls.Add(this.txbCloudConnectionString);
            this.tbpStep2.Controls.Add(this.lblConnectionString);
            this.tbpStep2.Location = new System.Drawing.Point(4, 28);
            this.tbpStep2.Margin = new System.Windows.Forms.Padding(0);
            this.tbpStep2.Name = "tbpStep2";
            this.tbpStep2.Size = new System.Drawing.Size(1071, 647);
            this.tbpStep2.TabIndex = 3;
            this.tbpStep2.Text = "Step - 2";
            this.tbpStep2.UseVisualStyleBackColor = true;
            // 
            // txbKcsInstanceId
            // 
            this.txbKcsInstanceId.Location = new System.Drawing.Point(135, 54);
            this.txbKcsInstanceId.Name = "txbKcsInstanceId";
            this.txbKcsInstanceId.Size = new System.Drawing.Size(776, 22);
            this.txbKcsInstanceId.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "Kcs Instnace Id";
            // 
            // btnCloudTestConnection
            // 
            this.btnCloudTestConnection.Location = new System.Drawing.Point(939, 122);
            this.btnCloudTestConnection.Margin = new System.Windows.Forms.Padding(4);
            this.btnCloudTestConnection.Name = "btnCloudTestConnection";
            this.btnCloudTestConnection.Size = new System.Drawing.Size(95, 73);
            this.btnCloudTestConnection.TabIndex = 4;
            this.btnCloudTestConnection.Text = "Test Connection";
            this.btnCloudTestConnection.UseVisualStyleBackColor = true;
            this.btnCloudTestConnection.Click += new System.EventHandler(this.btnCloudTestConnection_Click);
            // 
            // txbCloudConnectionString
            // 
            this.txbCloudConnectionString.Location = new System.Drawing.Point(29, 122);
            this.txbCloudConnectionString.Margin = new System.Windows.Forms.Padding(4);
            this.txbCloudConnectionString.Multiline = true;
            this.txbCloudConnectionString.Name = "txbCloudConnectionString";
            this.txbCloudConnectionString.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbCloudConnectionString.Size = new System.Drawing.Size(902, 73);
            this.txbCloudConnectionString.TabIndex = 3;
            this.txbCloudConnectionString.Text = "DATA SOURCE={SERVER};INITIAL CATALOG={DATABASE};USER ID={USER};PASSWORD={PASSWORD};ENLIST=False;Connection Timeout=30";
            // 
            // lblConnectionString
            // 
            this.lblConnectionString.AutoSize = true;
            this.lblConnectionString.Location = new System.Drawing.Point(25, 102);
            this.lblConnectionString.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConnectionString.Name = "lblConnectionString";
            this.lblConnectionString.Size = new System.Drawing.Size(164, 17);
            this.lblConnectionString.TabIndex = 2;
            this.lblConnectionString.Text = "Cloud Connection String:";
            // 
            // tbpStep3
            // 
            this.tbpStep3.Controls.Add(this.cbxCloud);
            this.tbpStep3.Controls.Add(this.clstCloudList);
            this.tbpStep3.Location = new System.Drawing.Point(4, 28);
            this.tbpStep3.Margin = new System.Windows.Forms.Padding(4);
            this.tbpStep3.Name = "tbpStep3";
            this.tbpStep3.Size = new System.Drawing.Size(1071, 647);
            this.tbpStep3.TabIndex = 1;
            this.tbpStep3.Text = "Step - 3";
            this.tbpStep3.UseVisualStyleBackColor = true;
            // 
            // cbxCloud
            // 
            this.cbxCloud.AutoSize = true;
            this.cbxCloud.Checked = true;
            this.cbxCloud.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCloud.Location = new System.Drawing.Point(188, 15);
            this.cbxCloud.Margin = new System.Windows.Forms.Padding(4);
            this.cbxCloud.Name = "cbxCloud";
            this.cbxCloud.Size = new System.Drawing.Size(178, 21);
            this.cbxCloud.TabIndex = 1;
            this.cbxCloud.Text = "Select All (Cloud Table)";
            this.cbxCloud.UseVisualStyleBackColor = true;
            this.cbxCloud.CheckedChanged += new System.EventHandler(this.cbxCloud_CheckedChanged);
            // 
            // clstCloudList
            // 
            this.clstCloudList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clstCloudList.FormattingEnabled = true;
            this.clstCloudList.Location = new System.Drawing.Point(188, 43);
            this.clstCloudList.Margin = new System.Windows.Forms.Padding(4);
            this.clstCloudList.Name = "clstCloudList";
            this.clstCloudList.Size = new System.Drawing.Size(585, 472);
            this.clstCloudList.TabIndex = 0;
            // 
            // tbpStep4
            // 
            this.tbpStep4.Controls.Add(this.tbcLog);
            this.tbpStep4.Controls.Add(this.btnCancel);
            this.tbpStep4.Controls.Add(this.lblQueryLogs);
            this.tbpStep4.Controls.Add(this.lstResult);
            this.tbpStep4.Location = new System.Drawing.Point(4, 28);
            this.tbpStep4.Margin = new System.Windows.Forms.Padding(4);
            this.tbpStep4.Name = "tbpStep4";
            this.tbpStep4.Size = new System.Drawing.Size(1071, 647);
            this.tbpStep4.TabIndex = 2;
            this.tbpStep4.Text = "Step - 4";
            this.tbpStep4.UseVisualStyleBackColor = true;
            // 
            // tbcLog
            // 
            this.tbcLog.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tbcLog.Controls.Add(this.tbpFullLog);
            this.tbcLog.Controls.Add(this.tbpSuccessQuery);
            this.tbcLog.Controls.Add(this.tbpFailedQuery);
            this.tbcLog.Controls.Add(this.tbpErrorLog);
            this.tbcLog.Location = new System.Drawing.Point(12, 318);
            this.tbcLog.Margin = new System.Windows.Forms.Padding(4);
            this.tbcLog.Name = "tbcLog";
            this.tbcLog.SelectedIndex = 0;
            this.tbcLog.Size = new System.Drawing.Size(1052, 220);
            this.tbcLog.TabIndex = 4;
            // 
            // tbpFullLog
            // 
            this.tbpFullLog.Controls.Add(this.txbFullLogs);
            this.tbpFullLog.Location = new System.Drawing.Point(4, 28);
            this.tbpFullLog.Margin = new System.Windows.Forms.Padding(4);
            this.tbpFullLog.Name = "tbpFullLog";
            this.tbpFullLog.Padding = new System.Windows.Forms.Padding(4);
            this.tbpFullLog.Size = new System.Drawing.Size(1044, 188);
            this.tbpFullLog.TabIndex = 0;
            this.tbpFullLog.Text = "Full Logs";
            this.tbpFullLog.UseVisualStyleBackColor = true;
            // 
            // txbFullLogs
            // 
            this.txbFullLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbFullLogs.Location = new System.Drawing.Point(4, 4);
            this.txbFullLogs.Margin = new System.Windows.Forms.Padding(4);
            this.txbFullLogs.Multiline = true;
            this.txbFullLogs.Name = "txbFullLogs";
            this.txbFullLogs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbFullLogs.Size = new System.Drawing.Size(1036, 180);
            this.txbFullLogs.TabIndex = 4;
            this.txbFullLogs.WordWrap = false;
            // 
            // tbpSuccessQuery
            // 
            this.tbpSuccessQuery.Controls.Add(this.txbSuccessQueryLog);
            this.tbpSuccessQuery.Location = new System.Drawing.Point(4, 28);
            this.tbpSuccessQuery.Margin = new System.Windows.Forms.Padding(4);
            this.tbpSuccessQuery.Name = "tbpSuccessQuery";
            this.tbpSuccessQuery.Padding = new System.Windows.Forms.Padding(4);
            this.tbpSuccessQuery.Size = new System.Drawing.Size(1044, 188);
            this.tbpSuccessQuery.TabIndex = 1;
            this.tbpSuccessQuery.Text = "Success Query";
            this.tbpSuccessQuery.UseVisualStyleBackColor = true;
            // 
            // txbSuccessQueryLog
            // 
            this.txbSuccessQueryLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbSuccessQueryLog.Location = new System.Drawing.Point(4, 4);
            this.txbSuccessQueryLog.Margin = new System.Windows.Forms.Padding(4);
            this.txbSuccessQueryLog.Multiline = true;
            this.txbSuccessQueryLog.Name = "txbSuccessQueryLog";
            this.txbSuccessQueryLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbSuccessQueryLog.Size = new System.Drawing.Size(1036, 180);
            this.txbSuccessQueryLog.TabIndex = 4;
            this.txbSuccessQueryLog.WordWrap = false;
            // 
            // tbpFailedQuery
            // 
            this.tbpFailedQuery.Controls.Add(this.txbFailedQueryLog);
            this.tbpFailedQuery.Location = new System.Drawing.Point(4, 28);
            this.tbpFailedQuery.Margin = new System.Windows.Forms.Padding(4);
            this.tbpFailedQuery.Name = "tbpFailedQuery";
            this.tbpFailedQuery.Padding = new System.Windows.Forms.Padding(4);
            this.tbpFailedQuery.Size = new System.Drawing.Size(1044, 188);
            this.tbpFailedQuery.TabIndex = 2;
            this.tbpFailedQuery.Text = "Failed Query";
            this.tbpFailedQuery.UseVisualStyleBackColor = true;
            // 
            // txbFailedQueryLog
            // 
            this.txbFailedQueryLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbFailedQueryLog.Location = new System.Drawing.Point(4, 4);
            this.txbFailedQueryLog.Margin = new System.Windows.Forms.Padding(4);
            this.txbFailedQueryLog.Multiline = true;
            this.txbFailedQueryLog.Name = "txbFailedQueryLog";
            this.txbFailedQueryLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbFailedQueryLog.Size = new System.Drawing.Size(1036, 180);
            this.txbFailedQueryLog.TabIndex = 4;
            this.txbFailedQueryLog.WordWrap = false;
            // 
            // tbpErrorLog
            // 
            this.tbpErrorLog.Controls.Add(this.txbErrorLogs);
            this.tbpErrorLog.Location = new System.Drawing.Point(4, 28);
            this.tbpErrorLog.Margin = new System.Windows.Forms.Padding(4);
            this.tbpErrorLog.Name = "tbpErrorLog";
            this.tbpErrorLog.Padding = new System.Windows.Forms.Padding(4);
            this.tbpErrorLog.Size = new System.Drawing.Size(1044, 188);
            this.tbpErrorLog.TabIndex = 3;
            this.tbpErrorLog.Text = "Error Logs";
            this.tbpErrorLog.UseVisualStyleBackColor = true;
            // 
            // txbErrorLogs
            // 
            this.txbErrorLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbErrorLogs.Location = new System.Drawing.Point(4, 4);
            this.txbErrorLogs.Margin = new System.Windows.Forms.Padding(4);
            this.txbErrorLogs.Multiline = true;
            this.txbErrorLogs.Name = "txbErrorLogs";
            this.txbErrorLogs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbErrorLogs.Size = new System.Drawing.Size(1036, 180);
            this.txbErrorLogs.TabIndex = 5;
            this.txbErrorLogs.WordWrap = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(937, 4);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 37);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblQueryLogs
            // 
            this.lblQueryLogs.AutoSize = true;
            this.lblQueryLogs.Location = new System.Drawing.Point(8, 298);
            this.lblQueryLogs.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQueryLogs.Name = "lblQueryLogs";
            this.lblQueryLogs.Size = new System.Drawing.Size(43, 17);
            this.lblQueryLogs.TabIndex = 2;
            this.lblQueryLogs.Text = "Logs:";
            // 
            // lstResult
            // 
            this.lstResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDescription,
            this.colProgress,
            this.colResult});
            this.lstResult.FullRowSelect = true;
            this.lstResult.GridLines = true;
            this.lstResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstResult.HideSelection = false;
            this.lstResult.Location = new System.Drawing.Point(8, 44);
            this.lstResult.Margin = new System.Windows.Forms.Padding(4);
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new System.Drawing.Size(1049, 243);
            this.lstResult.TabIndex = 0;
            this.lstResult.UseCompatibleStateImageBehavior = false;
            this.lstResult.View = System.Windows.Forms.View.Details;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 495;
            // 
            // colProgress
            // 
            this.colProgress.Text = "Progress";
            this.colProgress.Width = 135;
            // 
            // colResult
            // 
            this.colResult.Text = "Result";
            this.colResult.Width = 135;
            // 
            // frmCloudADUserGroupConvertTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1079, 652);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCloudADUserGroupConvertTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cloud - AD to AD Convert Tool (Group)";
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tbcWizard.ResumeLayout(false);
            this.tbpStep1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.pnlStep1Browse.ResumeLayout(false);
            this.pnlStep1Browse.PerformLayout();
            this.tbpStep2.ResumeLayout(false);
            this.tbpStep2.PerformLayout();
            this.tbpStep3.ResumeLayout(false);
            this.tbpStep3.PerformLayout();
            this.tbpStep4.ResumeLayout(false);
            this.tbpStep4.PerformLayout();
            this.tbcLog.ResumeLayout(false);
            this.tbpFullLog.ResumeLayout(false);
            this.tbpFullLog.PerformLayout();
            this.tbpSuccessQuery.ResumeLayout(false);
            this.tbpSuccessQuery.PerformLayout();
            this.tbpFailedQuery.ResumeLayout(false);
            this.tbpFailedQuery.PerformLayout();
            this.tbpErrorLog.ResumeLayout(false);
            this.tbpErrorLog.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
