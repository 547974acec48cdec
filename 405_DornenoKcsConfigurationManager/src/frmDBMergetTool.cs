using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Merges the rows of a table from another database (its connection string) into the same
    /// table of this installation's Native, Cdr, Cache or Report database: rows whose key is not
    /// there yet are inserted, the others are left alone.
    /// </summary>
    public class frmDBMergetTool : Form
    {
        private TextBox txtSourceConnectionString;
        private ComboBox cbxDatabase;
        private TextBox txtTable;
        private TextBox txtKeyColumn;
        private Button btnMerge;
        private ListBox lstLog;
        private TableLayoutPanel tlpInput;

        public frmDBMergetTool()
        {
            InitializeComponent();
            this.cbxDatabase.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.txtSourceConnectionString = new TextBox { Name = "txtSourceConnectionString", Dock = DockStyle.Fill };
            this.cbxDatabase = new ComboBox { Name = "cbxDatabase", DropDownStyle = ComboBoxStyle.DropDownList };
            this.cbxDatabase.Items.AddRange(new object[] { "Native", "Cdr", "Cache", "Report" });
            this.txtTable = new TextBox { Name = "txtTable", Width = 200 };
            this.txtKeyColumn = new TextBox { Name = "txtKeyColumn", Width = 200 };
            this.btnMerge = new Button { Name = "btnMerge", Text = "Merge", AutoSize = true };
            this.btnMerge.Click += new EventHandler(this.btnMerge_Click);
            this.lstLog = new ListBox { Name = "lstLog", Dock = DockStyle.Fill, HorizontalScrollbar = true };

            this.tlpInput = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, RowCount = 5, Height = 150 };
            this.tlpInput.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tlpInput.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpInput.Controls.Add(new Label { Text = "Source connection string", AutoSize = true }, 0, 0);
            this.tlpInput.Controls.Add(this.txtSourceConnectionString, 1, 0);
            this.tlpInput.Controls.Add(new Label { Text = "Target database", AutoSize = true }, 0, 1);
            this.tlpInput.Controls.Add(this.cbxDatabase, 1, 1);
            this.tlpInput.Controls.Add(new Label { Text = "Table", AutoSize = true }, 0, 2);
            this.tlpInput.Controls.Add(this.txtTable, 1, 2);
            this.tlpInput.Controls.Add(new Label { Text = "Key column", AutoSize = true }, 0, 3);
            this.tlpInput.Controls.Add(this.txtKeyColumn, 1, 3);
            this.tlpInput.Controls.Add(this.btnMerge, 1, 4);

            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.tlpInput);
            this.Text = "DB Merge Tool";
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            string table = this.txtTable.Text.Trim(), key = this.txtKeyColumn.Text.Trim();
            if (this.txtSourceConnectionString.Text.Trim().Length == 0 || table.Length == 0 || key.Length == 0)
            {
                MessageBox.Show("Please enter the source connection string, the table and its key column", this.Text);
                return;
            }
            try
            {
                var databaseType = Core.Global.Global.GetDatabaseType();
                var source = new DatabaseManager(this.txtSourceConnectionString.Text.Trim(), databaseType);
                var target = new DatabaseManager(Core.Global.Global.GetDBConnectionString(this.cbxDatabase.Text), databaseType);
                var existing = new HashSet<string>(target.GetDataTable(string.Format("SELECT {0} FROM {1}", key, table)).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])));
                int inserted = 0, skipped = 0;
                foreach (DataRow row in source.GetDataTable(string.Format("SELECT * FROM {0}", table)).Rows)
                {
                    if (existing.Contains(Convert.ToString(row[key])))
                    {
                        skipped++;
                        continue;
                    }
                    target.InsertRow(table, row);
                    inserted++;
                }
                this.lstLog.Items.Add(string.Format("{0}: {1} rows inserted, {2} already present", table, inserted, skipped));
            }
            catch (Exception ex)
            {
                this.lstLog.Items.Add("ERROR: " + ex.Message);
            }
        }
    }
}
