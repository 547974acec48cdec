using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Exports the employees of the Cache database (Employee table) to an XML file, and imports
    /// such a file: employees whose id is not there yet are inserted.
    /// </summary>
    public class frmImportExportEmployee : Form
    {
        private const string EmployeeTable = "Employee";
        private Button btnExport;
        private Button btnImport;
        private Label lblStatus;
        private FlowLayoutPanel pnlButtons;

        public frmImportExportEmployee()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnExport = new Button { Name = "btnExport", Text = "Export...", AutoSize = true };
            this.btnImport = new Button { Name = "btnImport", Text = "Import...", AutoSize = true };
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.lblStatus = new Label { Name = "lblStatus", AutoSize = true, Padding = new Padding(0, 8, 0, 0) };
            this.pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnExport, this.btnImport, this.lblStatus });

            this.ClientSize = new System.Drawing.Size(500, 80);
            this.Controls.Add(this.pnlButtons);
            this.Text = "Employee Import/Export";
        }

        private static DatabaseManager CacheDatabase()
        {
            return new DatabaseManager(Core.Global.Global.GetDBConnectionString("Cache"), Core.Global.Global.GetDatabaseType());
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "XML files (*.xml)|*.xml", FileName = "Employees.xml" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    DataTable employees = CacheDatabase().GetDataTable("SELECT * FROM " + EmployeeTable);
                    employees.TableName = EmployeeTable;
                    employees.WriteXml(dialog.FileName, XmlWriteMode.WriteSchema);
                    this.lblStatus.Text = employees.Rows.Count + " employees exported";
                }
                catch (Exception ex)
                {
                    this.lblStatus.Text = ex.Message;
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "XML files (*.xml)|*.xml" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    var employees = new DataTable();
                    employees.ReadXml(dialog.FileName);
                    DatabaseManager cache = CacheDatabase();
                    string key = employees.Columns[0].ColumnName;
                    var existing = new HashSet<string>(cache.GetDataTable("SELECT " + key + " FROM " + EmployeeTable).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])));
                    int inserted = 0;
                    foreach (DataRow row in employees.Rows)
                    {
                        if (existing.Add(Convert.ToString(row[key])))
                        {
                            cache.InsertRow(EmployeeTable, row);
                            inserted++;
                        }
                    }
                    this.lblStatus.Text = inserted + " employees imported";
                }
                catch (Exception ex)
                {
                    this.lblStatus.Text = ex.Message;
                }
            }
        }
    }
}
