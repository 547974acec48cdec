/*
 * A three-step Windows Forms wizard loads a semicolon-delimited CSV file into a grid, checks a
 * database connection, then saves one CallerId record for each grid row through a persistence
 * manager. The currentStep counter drives ShowCurrentStep, which validates the page being left and
 * returns false so the Next or Previous handler rolls the counter back. The Next step from the
 * connection page calls TestCdrDatabaseConnection, which is the only code that assigns
 * cdrPersistenceManager, and then ExecuteQuery reads the first two grid columns as object id and
 * phone number. The Cancel button sets a flag that the import loop polls after
 * Application.DoEvents, so the loop stops between rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

using Microsoft.VisualBasic.FileIO;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.Phone;

namespace Dorneno.Kcs.Configuration.Manager
{
    public class frmImportCallerIdTool : Form
    {
        /// <summary>
        /// One-based wizard step; the shown tab page is currentStep - 1, and values outside 1 to 3
        /// match no case in ShowCurrentStep and are accepted unchanged.
        /// </summary>
        private int currentStep = 1;
        /// <summary>
        /// Reset to false at the start of each import and checked once per row, so a click only
        /// stops the loop after the current row is saved.
        /// </summary>
        private bool cancel = false;
        /// <summary>
        /// Stays null until a connection test succeeds; ExecuteQuery uses it without a null check.
        /// </summary>
        private IPersistenceManager cdrPersistenceManager;

        #region Constructor

        public frmImportCallerIdTool()
        {
            InitializeComponent();
            // Must follow InitializeComponent because Initialize sets indexes on combo boxes that
            // the designer code creates.
            Initialize();
        }

        #endregion

        #region Event Handlers

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Open .XSL/.csv File only";
            openFileDialog.Filter = "CSV Files (*.csv)|*.csv";

            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            txtImportFile.Text = openFileDialog.FileName.ToString();
            // The grid is reloaded as soon as a file is picked, replacing any earlier data.
            ReadCSV(txtImportFile.Text);

        }

        /// <summary>
        /// The first record becomes the column names, and every later record becomes a row. Any
        /// parse or table error is shown in a message box and leaves the grid bound to its previous
        /// source. The cursor and Browse button are restored after the try block, so they recover
        /// on both paths.
        /// </summary>
        public void ReadCSV(string fileName)
        {
            try
            {
                btnBrowse.Enabled = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                DataTable table = new DataTable();

                // Load the file 
                using (TextFieldParser parser = new TextFieldParser(fileName))
                {
                    // Set the parser settings 
                    parser.SetDelimiters(new string[] { ";" });
                    // Quoted fields may therefore contain semicolons without being split.
                    parser.HasFieldsEnclosedInQuotes = true;

                    // Read columns from CSV file 
                    string[] columns = parser.ReadFields();
                    // A repeated header name makes Columns.Add throw, which lands in the catch
                    // below.
                    foreach (string column in columns)
                    {
                        DataColumn dCol = new DataColumn(column);
                        dCol.AllowDBNull = true;
                        table.Columns.Add(dCol);
                    }
                    // Read rows from CSV file with Guard Blank Cell  
                    while (!parser.EndOfData)
                    {
                        string[] fields = parser.ReadFields();
                        for (int index = 0; index < fields.Length; index++)
                        {
                            // Empty cells become null, which DataRow stores as the column default
                            // (DBNull here). For example, the record 12;;x yields 12, DBNull, x.
                            if (fields[index] == "")
                                fields[index] = null;
                        }
                        // A record with more fields than header columns throws; a shorter record
                        // leaves the remaining cells at their default.
                        table.Rows.Add(fields);
                    }
                }
                // The bound grid also shows an empty new-row placeholder at the end, which
                // explains the minus one in ExecuteQuery and the RowCount == 1 check in
                // ShowCurrentStep.
                dataGridView.DataSource = table;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            btnBrowse.Enabled = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
        }

        private void cbxObjectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillObjectSource();
        }   

        private void btnCdrTestConnection_Click(object sender, EventArgs e)
        {
            TestCdrDatabaseConnection();
        }



        private void TestCdrDatabaseConnection()
        {
            try
            {
                // The combo index is cast straight to DatabaseType, so the item order SQLServer,
                // MySQL, Oracle must match the enum's value order.
                DatabaseManager MyDbManager = new DatabaseManager(txbCdrConnectionString.Text, (DatabaseType)cbxDatabaseType.SelectedIndex);

                // Reset green & red button color
                btnCdrTestConnection.BackColor = SystemColors.Control;

                // The button colour is the result that ShowCurrentStep reads: green means success.
                if (MyDbManager.InitializeDatabase())
                {
                    btnCdrTestConnection.BackColor = Color.Green;

                    // fill configuration
                    IDictionary<string, string> cConfiguration = Global.GetDefaultConnectionString(cbxDatabaseType.Text);
                    cConfiguration["connection.connection_string"] = txbCdrConnectionString.Text;
                    IPersistenceManager pm = new Dorneno.Kcs.Core.Repository.PersistenceManager(cConfiguration);

                    cdrPersistenceManager = pm.CdrPersistenceManager();
                }
                else
                {
                    btnCdrTestConnection.BackColor = System.Drawing.Color.Red;
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // On failure cdrPersistenceManager keeps whatever a previous successful test
                // assigned.
                btnCdrTestConnection.BackColor = System.Drawing.Color.Red;
            }

        }

        private void rbtAuto_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both checking and unchecking, so switching back to Manual
            // also reloads the environment value into the box.
            txbCdrConnectionString.Text = EnvironmentVariablesManager.CDRConnectionString;
        }

        #region Button Actions

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Application.Exit ends the whole application, not just this form.
            Application.Exit();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            cancel = true;
            // The flag is only read inside the import loop, after DoEvents processes this click.
            WriteLog("Info", "Cancelled operation!!!");
        }

        #endregion

        private void ExecuteQuery()
        {
            try
            {
                string objectType = "";
                string sourceSystem = "";

                // Index 0 is Person and any other index is Organization, matching the two designer
                // items.
                if (cbxObjectType.SelectedIndex == 0)
                {
                    objectType = "Dorneno.Kcs.Persons.Entities.Person";
                    // For example, "StUF0204" gives "Dorneno.Kcs.Persons.StUF0204".
                    sourceSystem = "Dorneno.Kcs.Persons." + cbxObjectSource.Text;
                }
                else
                {
                    objectType = "Dorneno.Kcs.Organizations.Entities.Organization";
                    sourceSystem = "Dorneno.Kcs.Organizations." + cbxObjectSource.Text;
                }

                // Proceed with import
                btnCancel.Enabled = true;
                btnClose.Enabled = false;
                cancel = false;

                txbFullLogs.Text = "";

                WriteLog("Info", "Started...");
                // j excludes the placeholder new row. For example, 5 data rows give Count 6, so i
                // runs from 0 to 4.
                for (int i = 0, j = dataGridView.Rows.Count - 1; i < j; i++)
                {
                    // Get values
                    DataGridViewRow record = dataGridView.Rows[i];
                    // Id
                    object idValue = record.Cells[0].Value;
                    // Call Id
                    object callIdValue = record.Cells[1].Value;

                    // Both the first and second cells must have non-empty text.
                    // DBNull.Value.ToString() is empty, so cells that ReadCSV turned into null go
                    // to the error branch.
                    if (idValue != null && string.IsNullOrEmpty(idValue.ToString()) == false && callIdValue != null && string.IsNullOrEmpty(callIdValue.ToString()) == false)
                    {
                        // Create object
                        CallerId callerId = new CallerId();
                        // Single quotes are trimmed from both ends before parsing, so '0612'
                        // becomes 0612.
                        callerId.PhoneNumber = PhoneNumberParser.ParseNumber(callIdValue.ToString().Trim(new char[] { '\'' }));
                        callerId.ObjectId = idValue.ToString().Trim(new char[] { '\'' });
                        callerId.ObjectType = objectType;
                        callerId.ObjectSource = sourceSystem;
                        // Each row is saved on its own; an exception jumps to the catch and ends
                        // the loop, and rows saved before it are not undone.
                        cdrPersistenceManager.Save<Dorneno.Kcs.Phone.Entities.CallerId>(callerId);

                        WriteLog("Insert", string.Format("Id={0}, Phone Number={1}", callerId.ObjectId, callerId.PhoneNumber));
                    }
                    else
                    {
                        WriteLog("Error", string.Format("Either object id [{0}] or callier id [{1}] value missing!", (idValue != null ? idValue.ToString() : "NULL"), (callIdValue != null ? callIdValue.ToString() : "NULL")));
                    }

                    // The loop runs on the UI thread, so DoEvents is what lets the Cancel click
                    // and log updates be handled during the import.
                    Application.DoEvents();
                    if (cancel)
                    {
                        btnClose.Enabled = true;
                        btnCancel.Enabled = false;
                        // Returning here skips the completion message set after the catch, but the
                        // buttons are reset first so the user can close.
                        return;
                    }
                }
                WriteLog("Info", "Completed...");
            }
            catch (Exception sysEx)
            {
                MessageBox.Show(sysEx.Message);
                WriteLog("Error", sysEx.Message);
            }
            lblStepInfo.Text = "Immport caller id is completed successfully!";
            btnClose.Enabled = true;
            btnCancel.Enabled = false;
        }

        private void WriteLog(string logType, string logInfo)
        {
            // Each entry is prefixed with a newline, so the first entry after the log is cleared
            // starts on a blank line; for example, ("Info", "Started...") appends INFO:Started....
            txbFullLogs.Text = txbFullLogs.Text + System.Environment.NewLine + logType.ToUpperInvariant() + ":" + logInfo;
        }
        #endregion

        #region Navigation Buttons

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The counter moves first so ShowCurrentStep validates the target step, and it is
            // restored if that step is refused.
            currentStep++;
            if (!ShowCurrentStep(true))
                currentStep--;
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            currentStep--;
            if (!ShowCurrentStep(false))
                currentStep++;
        }

        #endregion

        #region Private Method

        private void Initialize()
        {
            cbxDatabaseType.SelectedIndex = 0;
            cbxObjectType.SelectedIndex = 0;
            cbxObjectSource.SelectedIndex = 0;
        }      

        private bool ShowCurrentStep(bool isNext)
        {
            bool returnValue = true;
            switch (currentStep)
            {
                case 1:
                    lblStepInfo.Text = "Choose CSV file to import caller id data";                    
                    // Tab index is the step minus one; the tab headers are out of view, so this is
                    // the only way pages change.
                    tbcWizard.SelectedIndex = currentStep - 1;
                    btnPrevious.Visible = false;
                    btnNext.Visible = true;
                    break;
                case 2:
                    if (isNext)
                    {
                        if (String.IsNullOrEmpty(txtImportFile.Text))
                        {
                            MessageBox.Show("Please select .CSV file!", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            returnValue = false;
                        }
                        else if (dataGridView.RowCount == 1)// ignore the new row
                        {
                            MessageBox.Show("There is no record to IMPORT", "No data found", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            returnValue = false;
                        }
                    }

                    if (returnValue)
                    {
                        lblStepInfo.Text = "Provide database type AND connection strings";
                        tbcWizard.SelectedIndex = currentStep - 1;
                        btnPrevious.Visible = true;
                        btnNext.Visible = true;
                    }
                    break;
                  
                case 3:
                    if (isNext)
                    {
                        if (String.IsNullOrEmpty(txbCdrConnectionString.Text))
                        {
                            MessageBox.Show("Cdr database connection is empty!", "Database", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            returnValue = false;
                        }
                        else
                        {
                            // Make sure the connection is OK
                            btnNext.Enabled = false;
                            btnPrevious.Enabled = false;
                            // The test runs synchronously while both navigation buttons are
                            // disabled, then its result is read from the button colour.
                            TestCdrDatabaseConnection();
                              
                            if (btnCdrTestConnection.BackColor != Color.Green)
                                returnValue = false;

                            btnNext.Enabled = true;
                            btnPrevious.Enabled = true;
                        }
                    }

                    if (returnValue)
                    {
                        // Declining returns false, so the counter drops back and the wizard stays
                        // on the connection page.
                        if (MessageBox.Show("Are you sure to continue?" + System.Environment.NewLine + "Warning:Please take backup existing database(s)", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {                            
                            lblStepInfo.Text = "Please wait...It takes time to process...";
                            tbcWizard.SelectedIndex = currentStep - 1;
                            btnNext.Visible = false;
                            btnPrevious.Visible = false;                            
                            btnClose.Visible = true;
                            // The import runs inside the Next click handler, so ShowCurrentStep
                            // returns only after all rows are processed or the import is
                            // cancelled.
                            ExecuteQuery();
                        }
                        else
                        {
                            returnValue = false;
                        }
                    }                    
                    break;
            }           

            return returnValue;
        }

        /// <summary>
        /// The Person list matches the designer's initial items; the Organization list replaces
        /// them. Selecting index 0 ensures cbxObjectSource.Text is never empty when ExecuteQuery
        /// builds the source name.
        /// </summary>
        private void FillObjectSource()
        {
            cbxObjectSource.Items.Clear();

            if (cbxObjectType.SelectedIndex == 0)
            {
                cbxObjectSource.Items.Add("StUF0204");
                cbxObjectSource.Items.Add("Key2GBAV");
                cbxObjectSource.Items.Add("VelviVia");
                cbxObjectSource.Items.Add("Eduarte");
                cbxObjectSource.Items.Add("Corsa");
                cbxObjectSource.Items.Add("Cdr");
            }
            else
            {
                cbxObjectSource.Items.Add("StUF0204");
                cbxObjectSource.Items.Add("Kvk");
                cbxObjectSource.Items.Add("VelviVia");
                cbxObjectSource.Items.Add("Cdr");
            }
            cbxObjectSource.SelectedIndex = 0;
        }        
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab control is placed 28 pixels above its panel, which pushes its flat tab buttons
        /// out of view so pages are switched only through currentStep.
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
            this.lblNewColumn = new System.Windows.Forms.Label();
            this.cbxObjectSource = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbxObjectType = new System.Windows.Forms.ComboBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtImportFile = new System.Windows.Forms.TextBox();
            this.lblBrowseTitle = new System.Windows.Forms.Label();
            this.tbpStep2 = new System.Windows.Forms.TabPage();
            this.rbtAuto = new System.Windows.Forms.RadioButton();
            this.rbtManual = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCdrTestConnection = new System.Windows.Forms.Button();
            this.txbCdrConnectionString = new System.Windows.Forms.TextBox();
            this.lblCdrConnectionString = new System.Windows.Forms.Label();
            this.cbxDatabaseType = new System.Windows.Forms.ComboBox();
            this.lblDatabaseType = new System.Windows.Forms.Label();
            this.tbpStep3 = new System.Windows.Forms.TabPage();
            this.txbFullLogs = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblQueryLogs = new System.Windows.Forms.Label();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tbcWizard.SuspendLayout();
            this.tbpStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.pnlStep1Browse.SuspendLayout();
            this.tbpStep2.SuspendLayout();
            this.tbpStep3.SuspendLayout();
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
            this.lblStepInfo.Text = "Choose CSV file to import caller id data";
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
            this.pnlStep1Browse.Controls.Add(this.lblNewColumn);
            this.pnlStep1Browse.Controls.Add(this.cbxObjectSource);
            this.pnlStep1Browse.Controls.Add(this.lblType);
            this.pnlStep1Browse.Controls.Add(this.cbxObjectType);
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
            // lblNewColumn
            // 
            this.lblNewColumn.AutoSize = true;
            this.lblNewColumn.Location = new System.Drawing.Point(546, 50);
            this.lblNewColumn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNewColumn.Name = "lblNewColumn";
            this.lblNewColumn.Size = new System.Drawing.Size(98, 17);
            this.lblNewColumn.TabIndex = 10;
            this.lblNewColumn.Text = "Object Source";
            // 
            // cbxObjectSource
            // 
            this.cbxObjectSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxObjectSource.FormattingEnabled = true;
            this.cbxObjectSource.Items.AddRange(new object[] {
            "StUF0204",
            "Key2GBAV",
            "VelviVia",
            "Eduarte",
            "Corsa",
            "Cdr"});
            this.cbxObjectSource.Location = new System.Drawing.Point(661, 47);
            this.cbxObjectSource.Margin = new System.Windows.Forms.Padding(4);
            this.cbxObjectSource.Name = "cbxObjectSource";
            this.cbxObjectSource.Size = new System.Drawing.Size(283, 24);
            this.cbxObjectSource.TabIndex = 9;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 50);
            this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(85, 17);
            this.lblType.TabIndex = 8;
            this.lblType.Text = "Object Type";
            // 
            // cbxObjectType
            // 
            this.cbxObjectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxObjectType.FormattingEnabled = true;
            this.cbxObjectType.Items.AddRange(new object[] {
            "Person",
            "Organization"});
            this.cbxObjectType.Location = new System.Drawing.Point(105, 46);
            this.cbxObjectType.Margin = new System.Windows.Forms.Padding(4);
            this.cbxObjectType.Name = "cbxObjectType";
            this.cbxObjectType.Size = new System.Drawing.Size(283, 24);
            this.cbxObjectType.TabIndex = 7;
            this.cbxObjectType.SelectedIndexChanged += new System.EventHandler(this.cbxObjectType_SelectedIndexChanged);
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
            this.txtImportFile.Location = new System.Drawing.Point(105, 16);
            this.txtImportFile.Margin = new System.Windows.Forms.Padding(4);
            this.txtImportFile.Name = "txtImportFile";
            this.txtImportFile.ReadOnly = true;
            this.txtImportFile.Size = new System.Drawing.Size(839, 22);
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
            this.tbpStep2.Controls.Add(this.rbtAuto);
            this.tbpStep2.Controls.Add(this.rbtManual);
            this.tbpStep2.Controls.Add(this.label4);
            this.tbpStep2.Controls.Add(this.btnCdrTestConnection);
            this.tbpStep2.Controls.Add(this.txbCdrConnectionString);
            this.tbpStep2.Controls.Add(this.lblCdrConnectionString);
            this.tbpStep2.Controls.Add(this.cbxDatabaseType);
            this.tbpStep2.Controls.Add(this.lblDatabaseType);
            this.tbpStep2.Location = new System.Drawing.Point(4, 28);
            this.tbpStep2.Margin = new System.Windows.Forms.Padding(0);
            this.tbpStep2.Name = "tbpStep2";
            this.tbpStep2.Size = new System.Drawing.Size(1071, 647);
            this.tbpStep2.TabIndex = 3;
            this.tbpStep2.Text = "Step - 2";
            this.tbpStep2.UseVisualStyleBackColor = true;
            // 
            // rbtAuto
            // 
            this.rbtAuto.AutoSize = true;
            this.rbtAuto.Location = new System.Drawing.Point(260, 15);
            this.rbtAuto.Name = "rbtAuto";
            this.rbtAuto.Size = new System.Drawing.Size(58, 21);
            this.rbtAuto.TabIndex = 17;
            this.rbtAuto.Text = "Auto";
            this.rbtAuto.UseVisualStyleBackColor = true;
            this.rbtAuto.CheckedChanged += new System.EventHandler(this.rbtAuto_CheckedChanged);
            // 
            // rbtManual
            // 
            this.rbtManual.AutoSize = true;
            this.rbtManual.Checked = true;
            this.rbtManual.Location = new System.Drawing.Point(167, 15);
            this.rbtManual.Name = "rbtManual";
            this.rbtManual.Size = new System.Drawing.Size(75, 21);
            this.rbtManual.TabIndex = 16;
            this.rbtManual.TabStop = true;
            this.rbtManual.Text = "Manual";
            this.rbtManual.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 14);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 17);
            this.label4.TabIndex = 15;
            this.label4.Text = "Connection Mode";
            // 
            // btnCdrTestConnection
            // 
            this.btnCdrTestConnection.Location = new System.Drawing.Point(847, 189);
            this.btnCdrTestConnection.Margin = new System.Windows.Forms.Padding(4);
            this.btnCdrTestConnection.Name = "btnCdrTestConnection";
            this.btnCdrTestConnection.Size = new System.Drawing.Size(187, 41);
            this.btnCdrTestConnection.TabIndex = 4;
            this.btnCdrTestConnection.Text = "Test Connection";
            this.btnCdrTestConnection.UseVisualStyleBackColor = true;
            this.btnCdrTestConnection.Click += new System.EventHandler(this.btnCdrTestConnection_Click);
            // 
            // txbCdrConnectionString
            // 
            this.txbCdrConnectionString.Location = new System.Drawing.Point(29, 108);
            this.txbCdrConnectionString.Margin = new System.Windows.Forms.Padding(4);
            this.txbCdrConnectionString.Multiline = true;
            this.txbCdrConnectionString.Name = "txbCdrConnectionString";
            this.txbCdrConnectionString.Size = new System.Drawing.Size(1003, 73);
            this.txbCdrConnectionString.TabIndex = 3;
            // 
            // lblCdrConnectionString
            // 
            this.lblCdrConnectionString.AutoSize = true;
            this.lblCdrConnectionString.Location = new System.Drawing.Point(25, 88);
            this.lblCdrConnectionString.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCdrConnectionString.Name = "lblCdrConnectionString";
            this.lblCdrConnectionString.Size = new System.Drawing.Size(150, 17);
            this.lblCdrConnectionString.TabIndex = 2;
            this.lblCdrConnectionString.Text = "Cdr Connection String:";
            // 
            // cbxDatabaseType
            // 
            this.cbxDatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDatabaseType.FormattingEnabled = true;
            this.cbxDatabaseType.Items.AddRange(new object[] {
            "SQLServer",
            "MySQL",
            "Oracle"});
            this.cbxDatabaseType.Location = new System.Drawing.Point(167, 52);
            this.cbxDatabaseType.Margin = new System.Windows.Forms.Padding(4);
            this.cbxDatabaseType.Name = "cbxDatabaseType";
            this.cbxDatabaseType.Size = new System.Drawing.Size(865, 24);
            this.cbxDatabaseType.TabIndex = 1;
            // 
            // lblDatabaseType
            // 
            this.lblDatabaseType.AutoSize = true;
            this.lblDatabaseType.Location = new System.Drawing.Point(25, 55);
            this.lblDatabaseType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDatabaseType.Name = "lblDatabaseType";
            this.lblDatabaseType.Size = new System.Drawing.Size(105, 17);
            this.lblDatabaseType.TabIndex = 0;
            this.lblDatabaseType.Text = "Database Type";
            // 
            // tbpStep3
            // 
            this.tbpStep3.Controls.Add(this.txbFullLogs);
            this.tbpStep3.Controls.Add(this.btnCancel);
            this.tbpStep3.Controls.Add(this.lblQueryLogs);
            this.tbpStep3.Location = new System.Drawing.Point(4, 28);
            this.tbpStep3.Margin = new System.Windows.Forms.Padding(4);
            this.tbpStep3.Name = "tbpStep3";
            this.tbpStep3.Size = new System.Drawing.Size(1071, 647);
            this.tbpStep3.TabIndex = 2;
            this.tbpStep3.Text = "Step - 3";
            this.tbpStep3.UseVisualStyleBackColor = true;
            // 
            // txbFullLogs
            // 
            this.txbFullLogs.Location = new System.Drawing.Point(8, 49);
            this.txbFullLogs.Margin = new System.Windows.Forms.Padding(4);
            this.txbFullLogs.Multiline = true;
            this.txbFullLogs.Name = "txbFullLogs";
            this.txbFullLogs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbFullLogs.Size = new System.Drawing.Size(1046, 479);
            this.txbFullLogs.TabIndex = 5;
            this.txbFullLogs.WordWrap = false;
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
            this.lblQueryLogs.Location = new System.Drawing.Point(8, 295);
            this.lblQueryLogs.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQueryLogs.Name = "lblQueryLogs";
            this.lblQueryLogs.Size = new System.Drawing.Size(43, 17);
            this.lblQueryLogs.TabIndex = 2;
            this.lblQueryLogs.Text = "Logs:";
            // 
            // frmImportCallerIdTool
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
            this.Name = "frmImportCallerIdTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Caller Id";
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
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        #endregion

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
        private TabPage tbpStep2;
        private Button btnClose;
        private Button btnCancel;
        private Label lblQueryLogs;
        private ComboBox cbxDatabaseType;
        private Label lblDatabaseType;
        private TextBox txbCdrConnectionString;
        private Label lblCdrConnectionString;
        /// <summary>
        /// Its BackColor doubles as the connection status flag that the wizard checks before
        /// importing.
        /// </summary>
        private Button btnCdrTestConnection;
        private Label lblNewColumn;
        /// <summary>
        /// Its Text is appended to the Persons or Organizations prefix to form each record's
        /// ObjectSource.
        /// </summary>
        private ComboBox cbxObjectSource;
        private Label lblType;
        private ComboBox cbxObjectType;
        private RadioButton rbtAuto;
        private RadioButton rbtManual;
        private Label label4;
        /// <summary>
        /// Cleared at the start of each import and appended to by WriteLog.
        /// </summary>
        private TextBox txbFullLogs;
        
    }
}
