using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// Compares the handler settings and application settings of this installation's Native
    /// database with those of another Native database (its connection string) and lists each
    /// setting whose value differs or that only one of them has.
    /// </summary>
    public class frmSettingsComparer : Form
    {
        private TextBox txtOtherConnectionString;
        private Button btnCompare;
        private ListView lvDifferences;
        private FlowLayoutPanel pnlTop;

        public frmSettingsComparer()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtOtherConnectionString = new TextBox { Name = "txtOtherConnectionString", Width = 500 };
            this.btnCompare = new Button { Name = "btnCompare", Text = "Compare", AutoSize = true };
            this.btnCompare.Click += new EventHandler(this.btnCompare_Click);
            this.lvDifferences = new ListView { Name = "lvDifferences", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            foreach (string column in new[] { "Setting", "This database", "Other database" })
            {
                this.lvDifferences.Columns.Add(column, 280);
            }
            this.pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            this.pnlTop.Controls.AddRange(new Control[] { new Label { Text = "Other Native database", AutoSize = true, Padding = new Padding(0, 8, 0, 0) }, this.txtOtherConnectionString, this.btnCompare });

            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Controls.Add(this.lvDifferences);
            this.Controls.Add(this.pnlTop);
            this.Text = "Setting Comparer";
        }

        private static Dictionary<string, string> ReadSettings(DatabaseManager databaseManager)
        {
            var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in databaseManager.GetDataTable("SELECT Fqdn, Name, Value FROM ConfigurationVariable").Rows)
            {
                settings[row[0] + " / " + row[1]] = Convert.ToString(row[2]);
            }
            foreach (DataRow row in databaseManager.GetDataTable("SELECT SettingKey, SettingValue FROM ApplicationSettings").Rows)
            {
                settings["ApplicationSettings / " + row[0]] = Convert.ToString(row[1]);
            }
            return settings;
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            this.lvDifferences.Items.Clear();
            try
            {
                var databaseType = Core.Global.Global.GetDatabaseType();
                var mine = ReadSettings(new DatabaseManager(Core.Global.Global.GetDBConnectionString("Native"), databaseType));
                var other = ReadSettings(new DatabaseManager(this.txtOtherConnectionString.Text.Trim(), databaseType));
                foreach (string key in mine.Keys.Union(other.Keys, StringComparer.OrdinalIgnoreCase).OrderBy(k => k))
                {
                    string mineValue, otherValue;
                    bool inMine = mine.TryGetValue(key, out mineValue), inOther = other.TryGetValue(key, out otherValue);
                    if (inMine && inOther && mineValue == otherValue)
                    {
                        continue;
                    }
                    var item = this.lvDifferences.Items.Add(key);
                    item.SubItems.Add(inMine ? mineValue : "(missing)");
                    item.SubItems.Add(inOther ? otherValue : "(missing)");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
