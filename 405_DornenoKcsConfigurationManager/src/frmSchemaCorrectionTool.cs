/*
 * Checks four databases for the primary keys and indexes that an expected schema calls for, lists
 * every expected field with its result, and can create whichever keys are missing. On load,
 * Initialize opens a DatabaseManager per database and keeps only those whose initialisation
 * succeeds. The Check button walks the expected tables from SchemaCorrectionHelper for each kept
 * manager, filling the list view and collecting misses in _failedFields. The Fix button is enabled
 * only when that list is non-empty, and it routes each miss back to its manager by database name.
 * Application.DoEvents is called inside the long loops so the progress bar and label repaint while
 * the work runs on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Configuration.Manager
{
    public partial class frmSchemaCorrectionTool : Form
    {
        /// <summary>
        /// Each of the four managers is null when its database failed to initialise, and the check
        /// then skips that database.
        /// </summary>
        private DatabaseManager _nativeDatabaseManager;
        private DatabaseManager _cdrDatabaseManager;
        private DatabaseManager _cacheDatabaseManager;
        private DatabaseManager _reportDatabaseManager;

        /// <summary>
        /// Rebuilt by every check and read by the fix; entries carry the database name as passed to
        /// CheckSchema, which FixSchema matches after upper-casing.
        /// </summary>
        private List<Field> _failedFields;
        /// <summary>
        /// Replaced by the configured type in Initialize before any manager is created.
        /// </summary>
        private DatabaseType _databaseType = DatabaseType.SqlServer;

        public frmSchemaCorrectionTool()
        {
            InitializeComponent();
        }

        private void Initialize()
        {
            Application.DoEvents();
            // Four steps, one per database, so the bar shows which connection is being attempted.
            pgbStatusBarSchema.Maximum = 4;
            pgbStatusBarSchema.Value = 1;

            _databaseType = Global.GetDatabaseType();
            _nativeDatabaseManager = new DatabaseManager(Global.GetDBConnectionString("Native"), _databaseType);
            // A false result leaves the field null, which the load handler and the check use to
            // skip this database.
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

            // Reset so the check can reuse the bar with its own maximum.
            pgbStatusBarSchema.Value = 0;
        }

        /// <summary>
        /// Adds one row per expected field and compares it with the live schema through
        /// databaseManager. A field flagged as primary key is tested only as a primary key, even if
        /// it is also flagged as indexed. A field with neither flag gets a row with just the
        /// database, table and field columns. The bar advances once per table, so the caller must
        /// set Maximum to the table count first.
        /// </summary>
        private void CheckSchema(string database, List<Table> tables, DatabaseManager databaseManager)
        {
            foreach (var table in tables)
            {
                foreach (var field in table.Fields)
                {
                    var item = lvSchema.Items.Add(database.ToUpperInvariant());
                    // Without this, the coloured Sucess and Failed cells would take the row's
                    // default colours.
                    item.UseItemStyleForSubItems = false;

                    item.SubItems.Add(table.Name.ToUpperInvariant());
                    item.SubItems.Add(field.Name.ToUpperInvariant());

                    if (field.IsPrimaryKey)
                    {
                        if (databaseManager.IsPrimaryKey(table.Name, field.Name))
                        {
                            item.SubItems.Add("Sucess", Color.Green, Color.White, null);
                        }
                        else
                        {
                            item.SubItems.Add("Failed", Color.Red, Color.White, null);
                            // Only the flag that failed is set, so FixSchema creates just the
                            // missing primary key.
                            _failedFields.Add(new Field
                            {
                                Database = database,
                                Table = table.Name,
                                Name = field.Name,
                                IsPrimaryKey = true
                            });
                        }
                        // Fills the Index column so the columns stay aligned.
                        item.SubItems.Add("N/A");
                    }
                    else if (field.IsIndexed)
                    {
                        // Fills the Primary Key column first so the result lands under Index.
                        item.SubItems.Add("N/A");

                        if (databaseManager.IsIndexKey(table.Name, field.Name))
                        {
                            item.SubItems.Add("Sucess", Color.Green, Color.White, null);
                        }
                        else
                        {
                            item.SubItems.Add("Failed", Color.Red, Color.White, null);
                            _failedFields.Add(new Field
                            {
                                Database = database,
                                Table = table.Name,
                                Name = field.Name,
                                IsIndexed = true
                            });
                        }
                    }
                }

                Application.DoEvents();
                pgbStatusBarSchema.Value += 1;
            }
        }

        private void FixSchema()
        {
            // Asks before changing anything; answering No leaves the list and the buttons as they
            // are.
            var result = MessageBox.Show(
                string.Format(
                    "There are {0} invalid schema changes found" +
                    Environment.NewLine +
                    "Do you want to fix the same?", _failedFields.Count), "Health Checker", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                VisibleStatusInfo(true);
                btnCheckSchema.Enabled = false;
                // Fix stays disabled afterwards, so a new check is needed before another fix.
                btnFixSchema.Enabled = false;

                lblStatusSchema.Text = "Fixing all invalid schema in database(s)....";
                pgbStatusBarSchema.Maximum = _failedFields.Count;
                var failedCount = 0;
                pgbStatusBarSchema.Value = 0;

                // Fields are recorded only for managers that were non-null at check time, so each
                // case here reaches an initialised manager.
                foreach (var field in _failedFields)
                {
                    // A failure on one field is shown and counted, and the loop moves on to the
                    // remaining fields.
                    try
                    {
                        Application.DoEvents();
                        lblStatusSchema.Text = string.Format("Fixing invalid schema in [{0}]->[{1}]->[{2}]",
                            field.Database, field.Table, field.Name);

                        switch (field.Database.ToUpperInvariant())
                        {
                            case "NATIVE":
                                if (field.IsPrimaryKey)
                                    _nativeDatabaseManager.CreatePrimaryKey(field.Table, field.Name);
                                else if (field.IsIndexed)
                                    _nativeDatabaseManager.CreateIndexKey(field.Table, field.Name);
                                break;

                            case "CDR":
                                if (field.IsPrimaryKey)
                                    _cdrDatabaseManager.CreatePrimaryKey(field.Table, field.Name);
                                else if (field.IsIndexed)
                                    _cdrDatabaseManager.CreateIndexKey(field.Table, field.Name);
                                break;

                            case "CACHE":
                                if (field.IsPrimaryKey)
                                    _cacheDatabaseManager.CreatePrimaryKey(field.Table, field.Name);
                                else if (field.IsIndexed)
                                    _cacheDatabaseManager.CreateIndexKey(field.Table, field.Name);
                                break;

                            case "REPORT":
                                if (field.IsPrimaryKey)
                                    _reportDatabaseManager.CreatePrimaryKey(field.Table, field.Name);
                                else if (field.IsIndexed)
                                    _reportDatabaseManager.CreateIndexKey(field.Table, field.Name);
                                break;
                        }

                        // Only successful fixes advance the bar, so it ends short by the failure
                        // count.
                        pgbStatusBarSchema.Value += 1;
                    }
                    catch (Exception ex)
                    {
                        failedCount++;
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                btnCheckSchema.Enabled = true;

                VisibleStatusInfo(false);
                lblStatusSchema.Visible = true;
                // With 2 of 5 fixes throwing, the label reads Failed to update 2 of 5 invalid
                // schema changes.
                lblStatusSchema.Text = failedCount > 0
                    ? string.Format("Failed to update {0} of {1} invalid schema changes", failedCount, _failedFields.Count)
                    : "Successfully updated invalid schema!!!";
            }
        }

        /// <summary>
        /// Callers hide both controls and then re-show the label alone to leave the final message
        /// visible.
        /// </summary>
        private void VisibleStatusInfo(bool visible)
        {
            pgbStatusBarSchema.Visible = visible;
            lblStatusSchema.Visible = visible;
        }

        private void btnCheckSchema_Click(object sender, EventArgs e)
        {
            btnCheckSchema.Enabled = false;
            btnFixSchema.Enabled = false;
            VisibleStatusInfo(true);

            // A fresh list drops misses from an earlier check, so Fix acts only on this run's
            // results.
            _failedFields = new List<Field>();
            lvSchema.Items.Clear();

            if (_nativeDatabaseManager != null)
            {
                lblStatusSchema.Text = "Checking schema in NATIVE database";
                // Each database resets the bar to its own table count, matching the per-table
                // increments in CheckSchema.
                pgbStatusBarSchema.Maximum = SchemaCorrectionHelper.NativeTables.Count;
                pgbStatusBarSchema.Value = 0;
                CheckSchema("Native", SchemaCorrectionHelper.NativeTables, _nativeDatabaseManager);
            }

            if (_cdrDatabaseManager != null)
            {
                lblStatusSchema.Text = "Checking schema in CDR database";
                pgbStatusBarSchema.Maximum = SchemaCorrectionHelper.CdrTables.Count;
                pgbStatusBarSchema.Value = 0;
                CheckSchema("Cdr", SchemaCorrectionHelper.CdrTables, _cdrDatabaseManager);
            }

            if (_cacheDatabaseManager != null)
            {
                lblStatusSchema.Text = "Checking schema in CACHE database";
                pgbStatusBarSchema.Maximum = SchemaCorrectionHelper.CacheTables.Count;
                pgbStatusBarSchema.Value = 0;
                CheckSchema("Cache", SchemaCorrectionHelper.CacheTables, _cacheDatabaseManager);
            }

            if (_reportDatabaseManager != null)
            {
                lblStatusSchema.Text = "Checking schema in REPORT database";
                pgbStatusBarSchema.Maximum = SchemaCorrectionHelper.ReportTables.Count;
                pgbStatusBarSchema.Value = 0;
                CheckSchema("Report", SchemaCorrectionHelper.ReportTables, _reportDatabaseManager);
            }

            pgbStatusBarSchema.Value = 0;

            VisibleStatusInfo(false);

            btnCheckSchema.Enabled = true;
            lblStatusSchema.Visible = true;

            // Fix is enabled only when at least one miss was found.
            if (_failedFields.Count > 0)
            {
                btnFixSchema.Enabled = true;
                lblStatusSchema.Text = string.Format("There are {0} invalid schema changes found",
                    _failedFields.Count);
            }
            else
            {
                lblStatusSchema.Text = "There is NO invalid schema found";
            }
        }

        private void frmHealthChecker_Load(object sender, EventArgs e)
        {
            try
            {
                VisibleStatusInfo(true);
                lblStatusSchema.Text = "Initializing all four database....";

                Initialize();

                lblStatusSchema.Text = "Initialized all four database....";

                VisibleStatusInfo(false);

                // Check stays disabled only when none of the four databases initialised; one
                // working database is enough to enable it.
                if (_nativeDatabaseManager == null &&
                    _cdrDatabaseManager == null &&
                    _cacheDatabaseManager == null &&
                    _reportDatabaseManager == null)
                {
                    lblStatusSchema.Visible = true;
                    lblStatusSchema.Text = "Failed to initialize all four databases";
                    btnCheckSchema.Enabled = false;
                }
                else
                    btnCheckSchema.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any exception from initialisation is shown in the label, and Check stays at the
                // disabled state set in the designer.
                lblStatusSchema.Text = ex.Message;
            }

        }

        private void btnFixSchema_Click(object sender, EventArgs e)
        {
            FixSchema();
        }
    }
}
