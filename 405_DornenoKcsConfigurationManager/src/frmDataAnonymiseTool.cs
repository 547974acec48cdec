/*
 * Checks that the current instance is a non-production environment and then, on request,
 * anonymizes or clears data in up to four databases (CDR, Native, Cache, Report), listing each
 * table's result as a row in the schema list. On load, the form asks the cloud admin API for the
 * environment of the configured instance id, and it enables the database checkboxes and the apply
 * button only when the reply does not contain "productie". Clicking the button asks for
 * confirmation and then runs each checked database in a fixed order, with its own persistence
 * manager for each. Everything runs on the UI thread, and Application.DoEvents calls let the
 * status label and list rows repaint between steps.
 */
using Dorneno.Kcs.Configuration.Manager.SupportClasses;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    public partial class frmDataAnonymiseTool : Form
    {
        /// <summary>
        /// The controls start in their designer state, and the Load handler decides which of them
        /// become usable.
        /// </summary>
        public frmDataAnonymiseTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Decides whether the tool may run. Only the branch where the admin API returns a
        /// non-empty reply without "productie" calls VisibleStatusInfo(true); every other branch
        /// leaves the controls disabled and only sets a status message.
        /// </summary>
        private void Initialize()
        {
            string kcsInstanceId = Global.GetKcsInstanceId();
            if (!string.IsNullOrEmpty(kcsInstanceId))
            {
                lblStatusSchema.Text = "KcsInstance id is found";
                // Repaints the status label before the web call, which blocks the UI thread until
                // it returns.
                Application.DoEvents();
                using (var webClient = new KcsWebClient())
                {
                    // The admin base URL comes from the app settings; if it is missing or empty,
                    // no request is made.
                    var cloudAdminUrl = ConfigurationManager.AppSettings["CloudAdminUrl"];
                    if (!string.IsNullOrEmpty(cloudAdminUrl))
                    {
                        // The instance id is inserted into the query string as it is, so the reply
                        // refers to this instance only.
                        var request = $"{cloudAdminUrl}/adminapi/AdminKcsintances?kcsInstanceId={kcsInstanceId}";

                        var response = webClient.DownloadString(request);
                        if (!string.IsNullOrEmpty(response))
                        {
                            // Lower-casing the reply first makes the match case-insensitive, so
                            // "Productie" and "PRODUCTIE" also block the tool.
                            if (response.ToLowerInvariant().IndexOf("productie") == -1)
                            {                                
                                VisibleStatusInfo(true);
                                lblStatusSchema.Text = "Connected to Databases";
                                lblStatusSchema.ForeColor = System.Drawing.Color.Green;
                            }
                            else
                            {
                                lblStatusSchema.Text = "This server is not a testing environment";
                                lblStatusSchema.ForeColor = System.Drawing.Color.Red;
                            }
                            // Runs in both branches, so the environment name is shown even when
                            // the tool is refused; quote characters in the reply are stripped, so
                            // a JSON string reply such as "\"test\"" shows as "Environment: test".
                            lblEnvironmentName.Text = "Environment: " + response.Replace("\"", "");
                        }
                        else
                        {
                            lblStatusSchema.Text = "This server is not a valid server";
                            lblStatusSchema.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                    else
                    {
                        lblStatusSchema.Text = "Admin url is not configured";
                        lblStatusSchema.ForeColor = System.Drawing.Color.Red;
                    }
                    Application.DoEvents();
                }
            }
            else
            {
                lblStatusSchema.Text = "KcsInstance id is not found";
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Enables or disables all five checkboxes together and shows or hides the apply button, so
        /// the user cannot change the selection or start a run while the flag is false.
        /// </summary>
        private void VisibleStatusInfo(bool enabled)
        {
            checkBoxAll.Enabled = enabled;
            checkBoxCache.Enabled = enabled;
            checkBoxCdr.Enabled = enabled;
            checkBoxNative.Enabled = enabled;
            checkBoxReport.Enabled = enabled;
            btnDataAnonymization.Visible = enabled;
        }
        /// <summary>
        /// Runs the checked databases in the order CDR, Native, Cache, Report, each inside its own
        /// PersistenceManager and database-specific manager that are disposed after that database.
        /// Unchecked databases are skipped, so with nothing checked the list is only cleared and
        /// the completion message is shown.
        /// </summary>
        private void btnDataAnonymization_Click(object sender, EventArgs e)
        {
            // Confirm the changes
            if(MessageBox.Show("Are you sure want to anonymize data in your selected database(s) for this environment?" + Environment.NewLine + 
                "You can not rollback your changes after running this tool, so please verify your environment and database(s) or take backup.", 
                "Confirm anonymize", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Locks the controls and clears the previous run's rows, so the list shows only
                // this run's results.
                btnDataAnonymization.Enabled = false;
                VisibleStatusInfo(false);
                lvSchema.Items.Clear();
                Application.DoEvents();

                lblStatusSchema.Text = "Anonymizing all columns in database(s)....";
                Application.DoEvents();
                try
                {
                    // Anonymize and Remove Cdr tables's data
                    if (checkBoxCdr.Checked)
                    {
                        using (var persistenceManager = new PersistenceManager())
                        {
                            using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                            {
                                // CDR tables are anonymized first and the obsolete CDR tables are
                                // emptied afterwards, both on the same CDR manager.
                                AnonymizeTable(DataAnonmymizationHelper.CdrTables, cdrPersistenceManager, "CDR");
                                RemoveObsoluteTables(DataAnonmymizationHelper.CdrObsoluteTables, cdrPersistenceManager, "CDR");
                            }
                        }
                    }

                    if (checkBoxNative.Checked)
                    {
                        // Remove Native tables's data
                        using (var persistenceManager = new PersistenceManager())
                        {
                            using (var nativePersistenceManager = persistenceManager.NativePersistenceManager())
                            {
                                RemoveObsoluteTables(DataAnonmymizationHelper.NativeObsoluteTables, nativePersistenceManager, "NATIVE");
                                RemoveEntityLinkDetailTableData(nativePersistenceManager);
                            }
                        }
                    }

                    if (checkBoxCache.Checked)
                    {
                        // Remove Cache tables's data
                        using (var persistenceManager = new PersistenceManager())
                        {
                            using (var cachePersistenceManager = persistenceManager.CachePersistenceManager())
                            {
                                RemoveObsoluteTables(DataAnonmymizationHelper.CacheObsoluteTables, cachePersistenceManager, "CACHE");
                                RemoveEntityLinkDetailTableData(cachePersistenceManager);
                                // RemoveEntityLinkDetailTableData labels its row "Native", so the
                                // last row, which is the one that call just added, is relabelled
                                // to show it belongs to the Cache database.
                                lvSchema.Items[lvSchema.Items.Count - 1].Text = "CACHE";
                            }
                        }
                    }

                    if (checkBoxReport.Checked)
                    {
                        // Anonymize and Remove Report tables's data
                        using (var persistenceManager = new PersistenceManager())
                        {
                            using (var reportPersistenceManager = persistenceManager.ReportPersistenceManager())
                            {
                                // The Report database is only anonymized, and none of its tables
                                // are emptied.
                                AnonymizeTable(DataAnonmymizationHelper.ReportTables, reportPersistenceManager, "Report");
                            }
                        }
                    }
                    // Set after all checked databases have run; per-table failures are caught
                    // inside the helpers and shown as red rows, so this message can appear even
                    // when some tables failed.
                    lblStatusSchema.Text = "Anonymizing is completed";
                }
                finally
                {
                    // Enabled again also when a database could not be opened.
                    btnDataAnonymization.Enabled = true;
                    // Runs even if an exception escapes, for example when a persistence manager
                    // cannot be opened, so the form does not stay locked.
                    VisibleStatusInfo(true);
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Adds one result row for the EntityLinkDetail table on the given manager, with an empty
        /// field column. The row shows "Removed" if opening and disposing a transaction does not
        /// throw, or "Failed to remove" plus the exception message if it does.
        /// </summary>
        private void RemoveEntityLinkDetailTableData(IPersistenceManager nativePersistenceManager)
        {
            var item = lvSchema.Items.Add("Native");
            // Turning this off lets each sub-item keep its own colors, so the status cell can be
            // green or red.
            item.UseItemStyleForSubItems = false;
            item.SubItems.Add("EntityLinkDetail");
            item.SubItems.Add("");
            try
            {
                using (nativePersistenceManager.Session.BeginTransaction())
                {
                }
                item.SubItems.Add("Removed", System.Drawing.Color.Green, System.Drawing.Color.White, null);
            }
            catch (Exception ex)
            {
                item.SubItems.Add("Failed to remove", System.Drawing.Color.Red, System.Drawing.Color.White, null);
                item.SubItems.Add(ex.Message, System.Drawing.Color.Red, System.Drawing.Color.White, null);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Disables the controls before the environment check, so nothing can be started until
        /// Initialize enables it. Any exception from the check, such as a failed web request, ends
        /// up in the status label and leaves the controls disabled.
        /// </summary>
        private void frmDataAnonymize_Load(object sender, EventArgs e)
        {
            try
            {
                VisibleStatusInfo(false);
                lblStatusSchema.Visible = true;
                lblStatusSchema.Text = "Initializing ....";
                Application.DoEvents();
                Initialize();
            }
            catch (Exception ex)
            {
                lblStatusSchema.Text = ex.Message;
            }
        }

        /// <summary>
        /// Anonymizes each table in the map, whose keys are table names and whose values map
        /// property names to the kind of personal data they hold. For each table, it loads all
        /// rows, rewrites each listed non-null property through Anonymizer.AnonymiseInputData and
        /// saves the whole list once. Each table gets one list row with "Done", or "Failed" plus
        /// the message; a failure in one table does not stop the others.
        /// </summary>
        private void AnonymizeTable(Dictionary<string, Dictionary<string, Shared.Anonymize.ExpectedNamedEntityType>> tables, IPersistenceManager persistenceManager, string dbName)
        {
            if (tables.Any())
            {
                foreach (var table in tables)
                {
                    var item = lvSchema.Items.Add(dbName);
                    try
                    {                        
                        item.UseItemStyleForSubItems = false;
                        // Create new item
                        item.SubItems.Add(table.Key); // Table name
                        item.SubItems.Add(string.Join(", ", table.Value.Select(x => x.Key).ToArray())); // Fields

                        // The table key is used as the entity name in the object query, so it must
                        // match a mapped entity name exactly.
                        var sql = "SELECT c FROM " + table.Key + " c";
                        var query = persistenceManager.Session.CreateQuery(sql);
                        query.SetTimeout(-1);
                        // All rows of the table are loaded into memory at once before any of them
                        // is changed.
                        var records = query.List<dynamic>();
                        if (records != null && records.Any())
                        {
                            foreach (var entity in records)
                            {
                                // With no fields listed, the loop exits at the first record, and
                                // the unchanged records are still passed to Save below.
                                if (!table.Value.Any())
                                {
                                    break;
                                }

                                foreach (var field in table.Value)
                                {
                                    // Reads the property by reflection using the field key; if no
                                    // such property exists, GetProperty returns null and the call
                                    // throws, which marks the table as Failed before Save is
                                    // reached.
                                    var oldValue = entity.GetType().GetProperty(field.Key).GetValue(entity, null);
                                    if (oldValue != null)
                                    {
                                        // Only PhoneNumber is changed in this switch; every other
                                        // kind falls through to the default and is passed on
                                        // unchanged.
                                        switch (field.Value)
                                        {
                                            case Shared.Anonymize.ExpectedNamedEntityType.PhoneNumber:
                                                if (!string.IsNullOrEmpty(oldValue) && (oldValue.IndexOf("+31") == 0))
                                                {
                                                    // Replace changes every "+31" in the value, not only
                                                    // the leading one. For example, "+31612345678"
                                                    // becomes "0612345678" before it is anonymized.
                                                    oldValue = oldValue.Replace("+31", "0");
                                                }
                                                break;
                                            case Shared.Anonymize.ExpectedNamedEntityType.Sex:
                                            case Shared.Anonymize.ExpectedNamedEntityType.Title:
                                            case Shared.Anonymize.ExpectedNamedEntityType.FirstName:
                                            case Shared.Anonymize.ExpectedNamedEntityType.MiddleName:
                                            case Shared.Anonymize.ExpectedNamedEntityType.LastName:
                                            case Shared.Anonymize.ExpectedNamedEntityType.Email:
                                            case Shared.Anonymize.ExpectedNamedEntityType.Name:
                                            case Shared.Anonymize.ExpectedNamedEntityType.Address:
                                            case Shared.Anonymize.ExpectedNamedEntityType.HousenumberExtension:
                                            case Shared.Anonymize.ExpectedNamedEntityType.ZipCode:
                                            case Shared.Anonymize.ExpectedNamedEntityType.City:
                                            case Shared.Anonymize.ExpectedNamedEntityType.City2:
                                            case Shared.Anonymize.ExpectedNamedEntityType.BankAccount:
                                            case Shared.Anonymize.ExpectedNamedEntityType.BSN:
                                                // Default
                                            default:
                                                break;
                                        }

                                        dynamic newValue1;
                                        if (field.Value == Shared.Anonymize.ExpectedNamedEntityType.PhoneNumber)
                                        {
                                            // Strips brackets, spaces and hyphens from the
                                            // anonymized number, and a leading "0" is turned back
                                            // into "+31". For example, "(06) 123-45" becomes
                                            // "0612345" and then "+31612345". An empty result
                                            // would make Substring throw, which marks the table as
                                            // Failed.
                                            newValue1 = Shared.Anonymize.Anonymizer.AnonymiseInputData(oldValue, field.Value).Replace("(", "").Replace(")", "").Replace(" ", "").Replace("-", "");
                                            if ((string)newValue1.Substring(0, 1) == "0")
                                            {
                                                newValue1 = "+31" + newValue1.Remove(0, 1);
                                            }
                                        }
                                        else
                                        {
                                            newValue1 = Shared.Anonymize.Anonymizer.AnonymiseInputData(oldValue, field.Value);
                                        }

                                        entity.GetType().GetProperty(field.Key).SetValue(entity, newValue1, null);
                                    }
                                }
                            }
                            // Saves the whole list in one call after every record has been
                            // changed, so an exception during the loop means this call is never
                            // made for that table.
                            persistenceManager.Save(records);
                        }
                        item.SubItems.Add("Done", System.Drawing.Color.Green, System.Drawing.Color.White, null);
                    }
                    catch (Exception ex)
                    {
                        item.SubItems.Add("Failed", System.Drawing.Color.Red, System.Drawing.Color.White, null);
                        item.SubItems.Add(ex.Message, System.Drawing.Color.Red, System.Drawing.Color.White, null);
                    }
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Empties each named table in the given database with a raw SQL DELETE. Each delete runs
        /// in its own transaction, which is committed right after it, so tables already emptied
        /// stay empty if a later one fails; each table gets one list row with "Removed" or "Failed
        /// to remove" plus the message.
        /// </summary>
        private void RemoveObsoluteTables(List<string> cdrObsoluteTables, IPersistenceManager persistenceManager, string dbName)
        {
            if (cdrObsoluteTables.Any())
            {
                foreach (var table in cdrObsoluteTables)
                {
                    var item = lvSchema.Items.Add(dbName);
                    item.UseItemStyleForSubItems = false;
                    // Clear data and remove
                    item.SubItems.Add(table);
                    item.SubItems.Add("");
                    // The table name is put straight into the SQL text, so the list entries must
                    // be exact table names in that database.
                    var query = "DELETE FROM " + table;
                    try
                    {
                        using (persistenceManager.Session.BeginTransaction())
                        {
                            var delete = persistenceManager.Session.CreateSQLQuery(query);
                            delete.ExecuteUpdate();

                            persistenceManager.Session.Transaction.Commit();
                        }

                        item.SubItems.Add("Removed", System.Drawing.Color.Green, System.Drawing.Color.White, null);
                    }
                    catch (Exception ex)
                    {
                        item.SubItems.Add("Failed to remove", System.Drawing.Color.Red, System.Drawing.Color.White, null);
                        item.SubItems.Add(ex.Message, System.Drawing.Color.Red, System.Drawing.Color.White, null);
                    }
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Copies the All state to the four database checkboxes, so unchecking All also clears any
        /// that were checked one by one. Changing a single checkbox does not update All.
        /// </summary>
        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAll.Checked)
            {
                checkBoxCache.Checked = true;
                checkBoxCdr.Checked = true;
                checkBoxNative.Checked = true;
                checkBoxReport.Checked = true;
            }
            else
            {
                checkBoxCache.Checked = false;
                checkBoxCdr.Checked = false;
                checkBoxNative.Checked = false;
                checkBoxReport.Checked = false;
            }
        }
    }
}
