/*
 * Checks and applies column masking across four databases from a WinForms dialog. On load,
 * Initialize builds a DatabaseManager for each of the Native, Cdr, Cache and report connections
 * and keeps null for any that fail to initialize. The check button walks each non-null manager,
 * tests its masking license and privilege, and for SQL Server managers passing both calls
 * CheckMasking, which fills the list view and collects unmasked columns into _unmaskedFields. The
 * apply button then reads that shared list and sends each field back to its manager by database
 * name, so a check must run before apply is enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.Configuration.Manager
{
    public partial class frmDataMaskingTool : Form
    { 
        /// <summary>
        /// One manager per database. Each stays null when its InitializeDatabase call returns
        /// false, and the check handler skips a null manager.
        /// </summary>
        private DatabaseManager _nativeDatabaseManager = null;
        private DatabaseManager _cdrDatabaseManager = null;
        private DatabaseManager _cacheDatabaseManager = null;
        private DatabaseManager _reportDatabaseManager = null;
        /// <summary>
        /// Filled by CheckMasking and read by ApplyMasking. It is recreated empty at the start of
        /// each check, so it holds only the latest check's results.
        /// </summary>
        private List<Field> _unmaskedFields = null;
        /// <summary>
        /// Read once from Global in Initialize and passed to all four managers.
        /// </summary>
        private DatabaseType _databaseType = DatabaseType.SqlServer;

        public frmDataMaskingTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the UI thread during form load, opening the four databases in a fixed order and
        /// stepping the progress bar from 1 to 4 before each one.
        /// </summary>
        private void Initialize()
        {
            // Lets pending paint messages run so the status label and bar redraw while the
            // blocking database work proceeds.
            Application.DoEvents();

            pgbStatusBarSchema.Maximum = 4;
            pgbStatusBarSchema.Value = 1;

            _databaseType = Global.GetDatabaseType();

            _nativeDatabaseManager = new DatabaseManager(Global.GetDBConnectionString("Native"), _databaseType);

            // A failed initialization leaves the field null, which the load handler counts when
            // deciding whether any database is usable.
            if (!_nativeDatabaseManager.InitializeDatabase())
                _nativeDatabaseManager = null;
            
            Application.DoEvents();
            pgbStatusBarSchema.Value = 2;

            _cdrDatabaseManager = new DatabaseManager(Global.GetDBConnectionString("Cdr"), _databaseType);

            if (!_cdrDatabaseManager.InitializeDatabase())
                _cdrDatabaseManager = null;

            Application.DoEvents();
            pgbStatusBarSchema.Value = 3;

            _cacheDatabaseManager = new DatabaseManager(Global.GetDBConnectionString("Cache"), _databaseType);

            if (!_cacheDatabaseManager.InitializeDatabase())
                _cacheDatabaseManager = null;

            Application.DoEvents();
            pgbStatusBarSchema.Value = 4;

            _reportDatabaseManager = new DatabaseManager(Global.GetDBConnectionString("report"), _databaseType);

            if (!_reportDatabaseManager.InitializeDatabase())
                _reportDatabaseManager = null;

            // Resets the bar once all four databases have been tried, whatever their outcome.
            pgbStatusBarSchema.Value = 0;
        }

        /// <summary>
        /// Adds one list row per column in every table of the given map and records each unmasked
        /// column in _unmaskedFields. For example, a map {"T1": ["a", "b"]} where only "a" is
        /// masked yields two rows, one new Field for "b", and one progress step.
        /// </summary>
        private void CheckMasking(string database, Dictionary<string, List<string>> tables, DatabaseManager databaseManager, bool hasPrivilege)
        {
            foreach (KeyValuePair<string, List<string>> kvp in tables)
            {
                foreach (string tableColumn in kvp.Value)
                {
                    ListViewItem item = lvSchema.Items.Add(database.ToUpperInvariant());
                    // Turns on check boxes so each row's Checked state mirrors its masked status.
                    lvSchema.CheckBoxes = true;
                    // Required for the per-subitem green or red colors below to be drawn;
                    // otherwise the row's own style would apply to every cell.
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(kvp.Key);
                    item.SubItems.Add(tableColumn);
                    bool checkExistingMask = databaseManager.IsMasked(kvp.Key, tableColumn);

                    if (checkExistingMask)
                    {
                        item.SubItems.Add("Masked", Color.Green, Color.White, null);
                        item.Checked = true;
                    }
                    else
                    {
                        item.SubItems.Add("Unmasked", Color.Red, Color.White, null);
                        item.Checked = false;
                        // The database name is stored as passed (for example "Cdr"); ApplyMasking
                        // upper-cases it before matching.
                        _unmaskedFields.Add(new Field() { Database = database, Table = kvp.Key, Name = tableColumn });
                    }


                    item.SubItems.Add(databaseManager.dbUser);
                    item.SubItems.Add(databaseManager.schemaName);
                    item.SubItems.Add(hasPrivilege.ToString());
                }

                // Progress advances once per table, not per column, so the bar's maximum is meant
                // to be a table count.
                Application.DoEvents();
                pgbStatusBarSchema.Value += 1;
            }
        }

        /// <summary>
        /// After a Yes from the user, calls AddMaskToColumn on the matching manager for every field
        /// found by the last check, with one progress step per field.
        /// </summary>
        private void ApplyMasking()
        {
            if (MessageBox.Show(string.Format("There are {0} unmasked record found" + Environment.NewLine + "Do you want to fix the same?", this._unmaskedFields.Count), @"Health Checker", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                VisibleStatusInfo(true);
                btnCheckMasking.Enabled = false;
                btnApplyMasking.Enabled = false;
                lblStatusSchema.Text = "Masking all columns in database(s)....";
                // One step per field, so the bar ends exactly at its maximum after the loop.
                pgbStatusBarSchema.Maximum = _unmaskedFields.Count;
                pgbStatusBarSchema.Value = 0;

                foreach (var field in _unmaskedFields)
                {
                    // A name matching none of the four cases is skipped without any call.
                    switch (field.Database.ToUpperInvariant())
                    {
                        case "NATIVE":
                            _nativeDatabaseManager.AddMaskToColumn(field.Table, field.Name);
                            break;

                        case "CDR":
                            _cdrDatabaseManager.AddMaskToColumn(field.Table, field.Name);
                            break;

                        case "CACHE":
                            _cacheDatabaseManager.AddMaskToColumn(field.Table, field.Name);
                            break;

                        case "REPORT":
                            _reportDatabaseManager.AddMaskToColumn(field.Table, field.Name);
                            break;
                    }

                    pgbStatusBarSchema.Value += 1;
                }

                // Only the check button is re-enabled; apply stays disabled until another check
                // finds unmasked columns.
                btnCheckMasking.Enabled = true;
                VisibleStatusInfo(false);
                lblStatusSchema.Visible = true;
                lblStatusSchema.Text = "Successfully masked all columns!!!";
            }
        }
        private void VisibleStatusInfo(bool visible)
        {
            pgbStatusBarSchema.Visible = visible;
            lblStatusSchema.Visible = visible;
        }

        /// <summary>
        /// Runs the masking check against every initialized database in turn, rebuilding the list
        /// view and the unmasked-field list from scratch.
        /// </summary>
        private void btnCheckMasking_Click(object sender, EventArgs e)
        {
            btnCheckMasking.Enabled = false;
            btnApplyMasking.Enabled = false;
            VisibleStatusInfo(true);
            // Clears the previous results so ApplyMasking never sees stale fields from an earlier
            // check.
            _unmaskedFields = new List<Field>();
            lvSchema.Items.Clear();

            if (_nativeDatabaseManager != null)
            {
                lblStatusSchema.Text = "Checking schema in NATIVE database";
                pgbStatusBarSchema.Maximum = DataMaskingHelper.NativeTables.GetCount();
                pgbStatusBarSchema.Value = 0;

                var isLicenseAvailable = _nativeDatabaseManager.IsLicenseEnabledForMasking();
                lblStatusSchema.Text = isLicenseAvailable == true ? "" : "Please install supportable database";

                var isPrivilegeAvailable = _nativeDatabaseManager.CheckPrivilegeForMasking();
                // This replaces the license message, so the label ends empty only when both
                // license and privilege checks pass.
                lblStatusSchema.Text = (isLicenseAvailable == true && isPrivilegeAvailable == true) ? "" : "Please assign privilege " + _nativeDatabaseManager.dbUser + " using DBA login";


                // Columns are examined only for SQL Server managers passing both checks; otherwise
                // no rows are added for this database.
                if (_nativeDatabaseManager.DatabaseType == DatabaseType.SqlServer && isLicenseAvailable == true && isPrivilegeAvailable == true)
                    CheckMasking("Native", DataMaskingHelper.NativeTables, _nativeDatabaseManager, isPrivilegeAvailable);
            }

            if (_cdrDatabaseManager != null)
            {
                lblStatusSchema.Text = "Checking masking in CDR database";
                pgbStatusBarSchema.Maximum = SchemaCorrectionHelper.CdrTables.Count;
                pgbStatusBarSchema.Value = 0;

                var isLicenseAvailable = _cdrDatabaseManager.IsLicenseEnabledForMasking();
                lblStatusSchema.Text = isLicenseAvailable == true ? "" : "Please install supportable database";

                var isPrivilegeAvailable = _cdrDatabaseManager.CheckPrivilegeForMasking();
                lblStatusSchema.Text = (isLicenseAvailable == true && isPrivilegeAvailable == true) ? "" : "Please assign privilege " + _cdrDatabaseManager.dbUser + " using DBA login";

                if (_cdrDatabaseManager.DatabaseType == DatabaseType.SqlServer && isLicenseAvailable == true && isPrivilegeAvailable == true)
                    CheckMasking("Cdr", DataMaskingHelper.CdrTables, _cdrDatabaseManager, isPrivilegeAvailable);
            }

            if (_cacheDatabaseManager != null)
            {
                lblStatusSchema.Text = "Checking schema in CACHE database";
                pgbStatusBarSchema.Maximum = SchemaCorrectionHelper.CacheTables.Count;
                pgbStatusBarSchema.Value = 0;

                var isLicenseAvailable = _cacheDatabaseManager.IsLicenseEnabledForMasking();
                lblStatusSchema.Text = isLicenseAvailable == true ? "" : "Please install supportable database";

                var isPrivilegeAvailable = _cacheDatabaseManager.CheckPrivilegeForMasking();
                lblStatusSchema.Text = (isLicenseAvailable == true && isPrivilegeAvailable == true) ? "" : "Please assign privilege " + _cacheDatabaseManager.dbUser + " using DBA login";

                if (_cacheDatabaseManager.DatabaseType == DatabaseType.SqlServer && isLicenseAvailable == true && isPrivilegeAvailable == true)
                    CheckMasking("Cache", DataMaskingHelper.CacheTables, _cacheDatabaseManager, isPrivilegeAvailable);
            }

            if (_reportDatabaseManager != null)
            {
                lblStatusSchema.Text = "Checking schema in REPORT database";
                pgbStatusBarSchema.Maximum = SchemaCorrectionHelper.ReportTables.Count;
                pgbStatusBarSchema.Value = 0;
                var isLicenseAvailable = _reportDatabaseManager.IsLicenseEnabledForMasking();
                lblStatusSchema.Text = isLicenseAvailable == true ? "" : "Please install supportable database";

                var isPrivilegeAvailable = _reportDatabaseManager.CheckPrivilegeForMasking();
                lblStatusSchema.Text = (isLicenseAvailable == true && isPrivilegeAvailable == true) ? "" : "Please assign privilege " + _reportDatabaseManager.dbUser + " using DBA login";

                if (_reportDatabaseManager.DatabaseType == DatabaseType.SqlServer && isLicenseAvailable == true && isPrivilegeAvailable == true)
                    CheckMasking("Report", DataMaskingHelper.ReportTables, _reportDatabaseManager, isPrivilegeAvailable);
            }

            // The label text left here comes from the last database checked, which decides the
            // outcome below.
            pgbStatusBarSchema.Value = 0;
            VisibleStatusInfo(false);
            btnCheckMasking.Enabled = true;
            lblStatusSchema.Visible = true;

            // An empty label means the last database processed passed both checks; only then, and
            // with at least one unmasked column, is apply enabled.
            if (_unmaskedFields.Count > 0 && lblStatusSchema.Text == "")
            {
                btnApplyMasking.Enabled = true;
                lblStatusSchema.Text = string.Format("There are {0} unmasked columns found", _unmaskedFields.Count);
            }
            else
            {
                // Keeps any license or privilege message; otherwise reports that nothing is
                // unmasked.
                lblStatusSchema.Text = string.IsNullOrEmpty(lblStatusSchema.Text) ? "There is NO unmasked columns found" : lblStatusSchema.Text;
            }
        }

        /// <summary>
        /// Opens the databases at form load and enables checking if at least one of the four
        /// initialized.
        /// </summary>
        private void frmHealthChecker_Load(object sender, EventArgs e)
        {
            try
            {
                VisibleStatusInfo(true);
                lblStatusSchema.Text = "Initializing all four database....";
                Initialize();
                lblStatusSchema.Text = "Initialized all four database....";
                VisibleStatusInfo(false);

                //Check the connection status
                if (_nativeDatabaseManager == null && _cdrDatabaseManager == null && _cacheDatabaseManager == null && _reportDatabaseManager == null)
                {
                    lblStatusSchema.Visible = true;
                    lblStatusSchema.Text = "Failed to initialize all four databases";
                    btnCheckMasking.Enabled = false;
                }
                else
                {
                    btnCheckMasking.Enabled = true;
                }
            }
            catch (Exception ex)
            {            
                // Any exception during setup is shown in the label, and the check button stays
                // disabled as the designer created it.
                lblStatusSchema.Text = ex.Message;
            }
        }

        /// <summary>
        /// Delegates to ApplyMasking, which asks for confirmation before changing any column.
        /// </summary>
        private void btnApplyMasking_Click(object sender, EventArgs e)
        {
            ApplyMasking();
        }
    }
}
