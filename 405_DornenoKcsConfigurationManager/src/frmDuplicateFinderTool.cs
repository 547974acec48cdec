using System;
using System.Linq;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Finds the rows of a table that repeat the same values in the chosen columns, in the
    /// Native, Cdr, Cache or Report database.
    /// </summary>
    public class frmDuplicateFinderTool : Form
    {
        private ComboBox cbxDatabase;
        private TextBox txtTable;
        private TextBox txtColumns;
        private Button btnFind;
        private Label lblStatus;
        private DataGridView dgvResult;
        private FlowLayoutPanel pnlTop;

        public frmDuplicateFinderTool()
        {
            InitializeComponent();
            this.cbxDatabase.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.cbxDatabase = new ComboBox { Name = "cbxDatabase", DropDownStyle = ComboBoxStyle.DropDownList };
            this.cbxDatabase.Items.AddRange(new object[] { "Native", "Cdr", "Cache", "Report" });
            this.txtTable = new TextBox { Name = "txtTable", Width = 160 };
            this.txtColumns = new TextBox { Name = "txtColumns", Width = 260 };
            this.btnFind = new Button { Name = "btnFind", Text = "Find", AutoSize = true };
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.lblStatus = new Label { Name = "lblStatus", AutoSize = true, Padding = new Padding(0, 8, 0, 0) };
            this.dgvResult = new DataGridView { Name = "dgvResult", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            this.pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            this.pnlTop.Controls.AddRange(new Control[] { this.cbxDatabase, new Label { Text = "Table", AutoSize = true, Padding = new Padding(0, 8, 0, 0) }, this.txtTable, new Label { Text = "Columns (comma separated)", AutoSize = true, Padding = new Padding(0, 8, 0, 0) }, this.txtColumns, this.btnFind, this.lblStatus });

            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Controls.Add(this.dgvResult);
            this.Controls.Add(this.pnlTop);
            this.Text = "Duplicate Finder";
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            string columns = string.Join(", ", this.txtColumns.Text.Split(',').Select(c => c.Trim()).Where(c => c.Length > 0));
            if (this.txtTable.Text.Trim().Length == 0 || columns.Length == 0)
            {
                MessageBox.Show("Please enter a table and its columns", this.Text);
                return;
            }
            try
            {
                var databaseManager = new DatabaseManager(Core.Global.Global.GetDBConnectionString(this.cbxDatabase.Text), Core.Global.Global.GetDatabaseType());
                var result = databaseManager.GetDataTable(string.Format("SELECT {0}, COUNT(*) AS Occurrences FROM {1} GROUP BY {0} HAVING COUNT(*) > 1", columns, this.txtTable.Text.Trim()));
                this.dgvResult.DataSource = result;
                this.lblStatus.Text = result.Rows.Count + " duplicates";
            }
            catch (Exception ex)
            {
                this.lblStatus.Text = ex.Message;
            }
        }
    }
}
