/*
 * A Windows Forms tool that gives new ids to records in a database and to nodes in XML. On the
 * Privilege tab it swaps every EntityId and PrivilegeId in the Entity, Privilege and
 * privilege-link tables for a fresh 32-digit GUID string. On the Xml tab it puts a new GUID into
 * the ID attribute of each node an XPath selects. Initialize runs on load: it opens the database
 * through DatabaseManager and fills two fixed Field lists. GenerateNewId then drops the listed
 * foreign keys and builds old-to-new id maps through NHibernate. Next it rewrites each listed
 * column, then recreates the keys. All work runs on the UI thread, and Application.DoEvents keeps
 * the log and progress bar repainting.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Privileges.Entities;
using HtmlAgilityPack;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Dorneno.Kcs.Configuration.Manager
{
    public class frmGenerateNewIdTool : Form
    {
        /// <summary>
        /// Constraints dropped before ids change and recreated afterwards; each entry holds the
        /// child table and column, the referenced table and column, and the constraint name.
        /// </summary>
        List<Field> _foreignKeyList = new List<Field>();
        /// <summary>
        /// Every column that holds an entity or privilege id. AssignNewIdList picks a map by
        /// whether the column is named EntityId, so any other name is given privilege ids.
        /// </summary>
        List<Field> _fieldIdList = new List<Field>();
        /// <summary>
        /// Assigned in Initialize; if that throws, this can stay null while the button stays
        /// disabled.
        /// </summary>
        DatabaseManager _databaseManager = null;
        /// <summary>
        /// Old EntityId to new id, filled by GenerateNewIdList and read by AssignNewIdList.
        /// </summary>
        IDictionary<string, string> _newEntityId = new Dictionary<string, string>();
        /// <summary>
        /// Old Privilege.Id to new id, filled and read the same way as the entity map.
        /// </summary>
        IDictionary<string, string> _newPrivilegeId = new Dictionary<string, string>();

        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox gbxMain;
        private GroupBox gbxLog;
        private TextBox txbLogs;
        private GroupBox gbxStatus;
        private Button btnGenerateNewId;
        private ProgressBar pbrStatus;
        private Label lblStatus;
        private TabPage tabPage2;
        private Panel panel2;
        private TextBox txtXmlValue;
        private Panel panel1;
        private Button btnXmlGenerate;
        private TextBox txtXmlPath;
        private Label lblXmlPath;

        public frmGenerateNewIdTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the database type and the "Native" connection string from Core.Global.Global. The
        /// lists are filled only when InitializeDatabase returns true. Any exception is written to
        /// the log instead of being rethrown.
        /// </summary>
        private void Initialize()
        {
            try
            {
                WriteLog("INFO", "Initializing database...");
                DatabaseType dbType = Core.Global.Global.GetDatabaseType();
                string connectionString = Core.Global.Global.GetDBConnectionString("Native");
                _databaseManager = new DatabaseManager(connectionString, dbType);
                if (_databaseManager.InitializeDatabase())
                {
                    WriteLog("INFO", "Database initialized successfully!");

                    // Privilege points at Entity, and each of the three link tables points at both
                    // Entity and Privilege.
                    _foreignKeyList.Add(new Field() { Table = "Privilege", Name = "EntityId", ForeignTable = "Entity", ForeignField = "EntityId", Constraint = "FK_Privilege_EntityId" });

                    _foreignKeyList.Add(new Field() { Table = "PrivilegeSetItem", Name = "EntityId", ForeignTable = "Entity", ForeignField = "EntityId", Constraint = "FK_PSI_EntityId" });
                    _foreignKeyList.Add(new Field() { Table = "PrivilegeSetItem", Name = "PrivilegeId", ForeignTable = "Privilege", ForeignField = "PrivilegeId", Constraint = "FK_PSI_PrivilegeId" });

                    _foreignKeyList.Add(new Field() { Table = "UserPrivilege", Name = "EntityId", ForeignTable = "Entity", ForeignField = "EntityId", Constraint = "FK_UserPrivilege_EntityId" });
                    _foreignKeyList.Add(new Field() { Table = "UserPrivilege", Name = "PrivilegeId", ForeignTable = "Privilege", ForeignField = "PrivilegeId", Constraint = "FK_UserPrivilege_PrivilegeId" });

                    _foreignKeyList.Add(new Field() { Table = "UserGroupPrivilege", Name = "EntityId", ForeignTable = "Entity", ForeignField = "EntityId", Constraint = "FK_UGP_EntityId" });
                    _foreignKeyList.Add(new Field() { Table = "UserGroupPrivilege", Name = "PrivilegeId", ForeignTable = "Privilege", ForeignField = "PrivilegeId", Constraint = "FK_UGP_PrivilegeId" });

                    // Order here places no demands on constraints, since all foreign keys are
                    // dropped first; each table and column pair receives the full set of updates
                    // for its map.
                    _fieldIdList.Add(new Field() { Table = "Entity", Name = "EntityId" });
                    _fieldIdList.Add(new Field() { Table = "Privilege", Name = "PrivilegeId" });
                    _fieldIdList.Add(new Field() { Table = "Privilege", Name = "EntityId" });
                    _fieldIdList.Add(new Field() { Table = "PrivilegeSetItem", Name = "EntityId" });
                    _fieldIdList.Add(new Field() { Table = "PrivilegeSetItem", Name = "PrivilegeId" });
                    _fieldIdList.Add(new Field() { Table = "UserPrivilege", Name = "EntityId" });
                    _fieldIdList.Add(new Field() { Table = "UserPrivilege", Name = "PrivilegeId" });
                    _fieldIdList.Add(new Field() { Table = "UserGroupPrivilege", Name = "EntityId" });
                    _fieldIdList.Add(new Field() { Table = "UserGroupPrivilege", Name = "PrivilegeId" });

                    // This is the only place the button is enabled, and the designer starts it
                    // disabled, so a failed initialization leaves it unusable.
                    btnGenerateNewId.Enabled = true;
                }
                else
                {
                    WriteLog("ERROR", "Failed to initialize database!");
                }
            }
            catch(Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }

        /// <summary>
        /// Progress is shown on a scale of five steps. Foreign keys are recreated even when removal
        /// failed, but ids are generated and assigned only when every constraint was dropped.
        /// </summary>
        private void GenerateNewId()
        {
            txbLogs.Text = "";
            btnGenerateNewId.Enabled = false;
            WriteLog("INFO", "Starting.....");

            WriteLog("INFO", "Removing foreign keys....");
            UpdateStatus(5, 1, "Removing foreign keys....");
            if (RemoveForeignKeys())
            {
                WriteLog("INFO", "Generating new ids....");
                UpdateStatus(5, 2, "Generating new ids....");
                GenerateNewIdList();

                WriteLog("INFO", "Assigning new ids...");
                UpdateStatus(5, 3, "Assigning new ids...");
                AssignNewIdList();
            }
            WriteLog("INFO", "Creating foreign keys....");
            UpdateStatus(5, 4, "Creating foreign keys....");
            CreateForeignKeys();

            WriteLog("INFO", "Completed.....");
            // Setting Maximum to 0 pulls Value down with it, which empties the bar.
            UpdateStatus(0, 0, "");
            btnGenerateNewId.Enabled = true;
        }

        /// <summary>
        /// Stops at the first constraint RemoveForeignKey reports as failed and returns false.
        /// Constraints dropped before that point stay dropped until CreateForeignKeys runs.
        /// </summary>
        private bool RemoveForeignKeys()
        {
            bool result = true;
            foreach (Field item in _foreignKeyList)
            {
                WriteLog("INFO", string.Format("Removing foreign key for {0} ==> {1} ==> {2}", item.Table.ToUpperInvariant(), item.Name.ToUpperInvariant(), item.Constraint.ToUpperInvariant()));
                result = _databaseManager.RemoveForeignKey(item.Table, item.Constraint);
                if(!result)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Tries every constraint in turn. The value returned is always true, and GenerateNewId
        /// does not read it.
        /// </summary>
        private bool CreateForeignKeys()
        {
            bool result = true;
            foreach (Field item in _foreignKeyList)
            {
                WriteLog("INFO", string.Format("Creating foreign key for {0} ==> {1} ==> {2}", item.Table.ToUpperInvariant(), item.Name.ToUpperInvariant(), item.Constraint.ToUpperInvariant()));
                _databaseManager.CreateForeignKey(item.Table, item.Name, item.ForeignTable, item.ForeignField, item.Constraint);
            }
            return result;
        }

        /// <summary>
        /// Loads all Entity and all Privilege rows with HQL and gives each a new id.
        /// Guid.NewGuid().ToString() yields 36 characters in 8-4-4-4-12 form, and removing the
        /// dashes leaves 32 hex digits.
        /// </summary>
        private void GenerateNewIdList()
        {
            using (PersistenceManager per = new PersistenceManager())
            {
                using (IPersistenceManager mgr = per.NativePersistenceManager())
                {
                    //-------------ENTITY
                    WriteLog("INFO", "Generating new ids for ENTITY");
                    IQuery qry = mgr.Session.CreateQuery("select E from Dorneno.Kcs.Core.Entities.Entity E");
                    qry.SetTimeout(-1);
                    IList<Entity> entities = qry.List<Entity>();
                    if (entities != null && entities.Any())
                    {
                        foreach (Entity entity in entities)
                        {
                            // Dictionary.Add throws on a key already present, so one EntityId met
                            // twice would end the run with an exception.
                            _newEntityId.Add(entity.EntityId, Guid.NewGuid().ToString().Replace("-", ""));
                        }
                    }

                    //------------PRIVILEGE
                    WriteLog("INFO", "Generating new ids for PRIVILEGE");
                    IQuery qry1 = mgr.Session.CreateQuery("select p from Dorneno.Kcs.Privileges.Entities.Privilege p");
                    qry1.SetTimeout(-1);
                    IList<Privilege> privileges = qry1.List<Privilege>();
                    if (privileges != null && privileges.Any())
                    {
                        foreach (Privilege privilege in privileges)
                        {
                            _newPrivilegeId.Add(privilege.Id, Guid.NewGuid().ToString().Replace("-", ""));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each listed column it issues one UPDATE per map entry. For example,
        /// Privilege.EntityId with old id A1 and new id B2 gives UPDATE Privilege SET EntityId
        /// ='B2' WHERE EntityId='A1'. Running the columns one by one with the keys dropped keeps
        /// parent and child values matched once all updates finish.
        /// </summary>
        private void AssignNewIdList()
        {
            foreach(Field item in _fieldIdList)
            {
                WriteLog("INFO", string.Format("Assigning new id to {0} ==> {1}", item.Table.ToUpperInvariant(), item.Name.ToUpperInvariant()));

                string query = "UPDATE {0} SET {1} ='{2}' WHERE {3}='{4}'";
                // The match ignores case, so a column named ENTITYID still gets entity ids.
                if(string.Compare(item.Name, "EntityId", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foreach(KeyValuePair<string, string> keyValue in _newEntityId)
                    {
                        // Single quotes in the old id are doubled, as SQL string literals require;
                        // new ids hold only hex digits and need no escaping.
                        string stm = string.Format(query, item.Table, item.Name, keyValue.Value, item.Name, keyValue.Key.Replace("'", "''"));
                        // Whatever ExecuteQuery returns is written to the log unchanged.
                        int returnValue = _databaseManager.ExecuteQuery(stm);
                        WriteLog("INFO", string.Format("Updated new id from '{0}' to '{1}' = {2}", keyValue.Key, keyValue.Value, returnValue));
                    }                    
                }
                else
                {
                    foreach (KeyValuePair<string, string> keyValue in _newPrivilegeId)
                    {
                        string stm = string.Format(query, item.Table, item.Name, keyValue.Value, item.Name, keyValue.Key.Replace("'", "''"));
                        int returnValue = _databaseManager.ExecuteQuery(stm);
                        WriteLog("INFO", string.Format("Updated new id from '{0}' to '{1}' = {2}", keyValue.Key, keyValue.Value, returnValue));
                    }
                }
            }
        }

        /// <summary>
        /// Maximum is set before Value because ProgressBar throws when Value exceeds the current
        /// Maximum, as raising Value to 1 while Maximum is still 0 would.
        /// </summary>
        private void UpdateStatus(int max, int value, string status)
        {
            pbrStatus.Maximum = max;
            pbrStatus.Value = value;
            lblStatus.Text = status;
            Application.DoEvents();
        }

        private void WriteLog(string logType, string logInfo)
        {
            // The first entry has no leading newline, and later entries are appended after one.
            // The whole text is reassigned on every call.
            txbLogs.Text = (txbLogs.Text.Length == 0 ? logType + " > " + logInfo : txbLogs.Text + Environment.NewLine + logType + " > " + logInfo);
            Application.DoEvents();
        }

        private void frmGenerateNewIdTool_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void btnGenerateNewId_Click(object sender, EventArgs e)
        {
            // The database rewrite starts only after the user answers Yes.
            DialogResult dresult = MessageBox.Show("Are you sure want to generate new Ids for PRIVILEGE & ENTITY tables?", "Geneate New Id", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if(dresult == DialogResult.Yes)
            {
                GenerateNewId();
            }
        }

        private void btnXmlGenerate_Click(object sender, EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, XmlDocument does not fetch external DTDs or entities while
            // loading.
            xmlDoc.XmlResolver = null;

            try
            {
                try
                {
                    xmlDoc.LoadXml(txtXmlValue.Text);
                }
                catch (XmlException)
                {
                    // When the text does not parse as it is, HTML named entities are replaced with
                    // their characters, because XmlDocument recognizes only the five predefined
                    // XML entities.
                    xmlDoc.LoadXml(HtmlEntity.DeEntitize(txtXmlValue.Text));
                }
                // SelectNodes treats the path box as XPath; a blank or malformed expression throws
                // and reaches the handler below.
                var elements = xmlDoc.SelectNodes(txtXmlPath.Text);
                if (elements != null && elements.Count > 0)
                {
                    foreach (XmlNode element in elements)
                    {
                        // Each selected node's ID attribute gets its own new 32-digit id.
                        element.Attributes["ID"].Value = Guid.NewGuid().ToString().Replace("-", "");
                    }
                }
                // The text box is replaced with XmlDocument's serialization of the edited tree,
                // which also replaces any HTML entities the fallback decoded.
                txtXmlValue.Text = xmlDoc.OuterXml;
            }
            catch (Exception ex)
            {
                // Parse, XPath and attribute errors all end here as a message box, and the text
                // box is left as it was.
                MessageBox.Show(ex.Message, "Generate New Id", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base Form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs. Privilege holds the status group with the disabled button, progress
        /// bar and label above a log box. Xml holds the path field and button above a multiline XML
        /// box.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.gbxMain = new GroupBox();
            this.gbxLog = new GroupBox();
            this.txbLogs = new TextBox();
            this.gbxStatus = new GroupBox();
            this.btnGenerateNewId = new Button();
            this.pbrStatus = new ProgressBar();
            this.lblStatus = new Label();
            this.tabPage2 = new TabPage();
            this.panel2 = new Panel();
            this.txtXmlValue = new TextBox();
            this.panel1 = new Panel();
            this.btnXmlGenerate = new Button();
            this.txtXmlPath = new TextBox();
            this.lblXmlPath = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbxMain.SuspendLayout();
            this.gbxLog.SuspendLayout();
            this.gbxStatus.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(14, 15);
            this.tabControl1.Margin = new Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1212, 718);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbxMain);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Margin = new Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(1204, 685);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Privilege";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbxMain
            // 
            this.gbxMain.Controls.Add(this.gbxLog);
            this.gbxMain.Controls.Add(this.gbxStatus);
            this.gbxMain.Dock = DockStyle.Fill;
            this.gbxMain.Location = new System.Drawing.Point(3, 4);
            this.gbxMain.Margin = new Padding(4, 5, 4, 5);
            this.gbxMain.Name = "gbxMain";
            this.gbxMain.Padding = new Padding(10, 11, 10, 11);
            this.gbxMain.Size = new System.Drawing.Size(1198, 677);
            this.gbxMain.TabIndex = 1;
            this.gbxMain.TabStop = false;
            // 
            // gbxLog
            // 
            this.gbxLog.Controls.Add(this.txbLogs);
            this.gbxLog.Dock = DockStyle.Fill;
            this.gbxLog.Location = new System.Drawing.Point(10, 118);
            this.gbxLog.Margin = new Padding(4, 5, 4, 5);
            this.gbxLog.Name = "gbxLog";
            this.gbxLog.Padding = new Padding(10, 11, 10, 11);
            this.gbxLog.Size = new System.Drawing.Size(1178, 548);
            this.gbxLog.TabIndex = 5;
            this.gbxLog.TabStop = false;
            this.gbxLog.Text = "Logs";
            // 
            // txbLogs
            // 
            this.txbLogs.Dock = DockStyle.Fill;
            this.txbLogs.Location = new System.Drawing.Point(10, 30);
            this.txbLogs.Margin = new Padding(4, 5, 4, 5);
            this.txbLogs.Multiline = true;
            this.txbLogs.Name = "txbLogs";
            this.txbLogs.ScrollBars = ScrollBars.Vertical;
            this.txbLogs.Size = new System.Drawing.Size(1158, 507);
            this.txbLogs.TabIndex = 0;
            // 
            // gbxStatus
            // 
            this.gbxStatus.Controls.Add(this.btnGenerateNewId);
            this.gbxStatus.Controls.Add(this.pbrStatus);
            this.gbxStatus.Controls.Add(this.lblStatus);
            this.gbxStatus.Dock = DockStyle.Top;
            this.gbxStatus.Location = new System.Drawing.Point(10, 30);
            this.gbxStatus.Margin = new Padding(4, 5, 4, 5);
            this.gbxStatus.Name = "gbxStatus";
            this.gbxStatus.Padding = new Padding(4, 5, 4, 5);
            this.gbxStatus.Size = new System.Drawing.Size(1178, 88);
            this.gbxStatus.TabIndex = 4;
            this.gbxStatus.TabStop = false;
            this.gbxStatus.Text = "Status";
            // 
            // btnGenerateNewId
            // 
            this.btnGenerateNewId.Enabled = false;
            this.btnGenerateNewId.Location = new System.Drawing.Point(968, 18);
            this.btnGenerateNewId.Margin = new Padding(4, 5, 4, 5);
            this.btnGenerateNewId.Name = "btnGenerateNewId";
            this.btnGenerateNewId.Size = new System.Drawing.Size(172, 68);
            this.btnGenerateNewId.TabIndex = 2;
            this.btnGenerateNewId.Text = "Generate New Id   [Privilege && Entity]";
            this.btnGenerateNewId.UseVisualStyleBackColor = true;
            this.btnGenerateNewId.Click += new EventHandler(this.btnGenerateNewId_Click);
            // 
            // pbrStatus
            // 
            this.pbrStatus.Location = new System.Drawing.Point(18, 25);
            this.pbrStatus.Margin = new Padding(4, 5, 4, 5);
            this.pbrStatus.Name = "pbrStatus";
            this.pbrStatus.Size = new System.Drawing.Size(940, 26);
            this.pbrStatus.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(17, 58);
            this.lblStatus.Margin = new Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 20);
            this.lblStatus.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Margin = new Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3, 4, 3, 4);
            this.tabPage2.Size = new System.Drawing.Size(1204, 685);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Xml";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtXmlValue);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 85);
            this.panel2.Margin = new Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1198, 596);
            this.panel2.TabIndex = 4;
            // 
            // txtXmlValue
            // 
            this.txtXmlValue.Dock = DockStyle.Fill;
            this.txtXmlValue.Location = new System.Drawing.Point(0, 0);
            this.txtXmlValue.Margin = new Padding(3, 4, 3, 4);
            this.txtXmlValue.Multiline = true;
            this.txtXmlValue.Name = "txtXmlValue";
            this.txtXmlValue.ScrollBars = ScrollBars.Both;
            this.txtXmlValue.Size = new System.Drawing.Size(1198, 596);
            this.txtXmlValue.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnXmlGenerate);
            this.panel1.Controls.Add(this.txtXmlPath);
            this.panel1.Controls.Add(this.lblXmlPath);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 4);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1198, 81);
            this.panel1.TabIndex = 3;
            // 
            // btnXmlGenerate
            // 
            this.btnXmlGenerate.Location = new System.Drawing.Point(1022, 15);
            this.btnXmlGenerate.Margin = new Padding(3, 4, 3, 4);
            this.btnXmlGenerate.Name = "btnXmlGenerate";
            this.btnXmlGenerate.Size = new System.Drawing.Size(140, 46);
            this.btnXmlGenerate.TabIndex = 2;
            this.btnXmlGenerate.Text = "Generate New id";
            this.btnXmlGenerate.UseVisualStyleBackColor = true;
            this.btnXmlGenerate.Click += new EventHandler(this.btnXmlGenerate_Click);
            // 
            // txtXmlPath
            // 
            this.txtXmlPath.Location = new System.Drawing.Point(118, 24);
            this.txtXmlPath.Margin = new Padding(3, 4, 3, 4);
            this.txtXmlPath.Name = "txtXmlPath";
            this.txtXmlPath.Size = new System.Drawing.Size(880, 26);
            this.txtXmlPath.TabIndex = 1;
            // 
            // lblXmlPath
            // 
            this.lblXmlPath.AutoSize = true;
            this.lblXmlPath.Location = new System.Drawing.Point(25, 24);
            this.lblXmlPath.Name = "lblXmlPath";
            this.lblXmlPath.Size = new System.Drawing.Size(73, 20);
            this.lblXmlPath.TabIndex = 0;
            this.lblXmlPath.Text = "Xml Path";
            // 
            // frmGenerateNewIdTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1239, 748);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenerateNewIdTool";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Generate New Id Tool";
            this.Load += new EventHandler(this.frmGenerateNewIdTool_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbxMain.ResumeLayout(false);
            this.gbxLog.ResumeLayout(false);
            this.gbxLog.PerformLayout();
            this.gbxStatus.ResumeLayout(false);
            this.gbxStatus.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
