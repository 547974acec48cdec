using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// The screen of one table of the Native database: lists the rows of the entity query in a
    /// grid (the named columns), saves the rows and deletes the selected ones through the
    /// repository.
    /// </summary>
    public class EntityListForm<T> : Form where T : class
    {
        private readonly string _query;
        private readonly string[] _columns;
        private IPersistenceManager _persistenceManager;
        private BindingList<T> _rows;

        protected DataGridView dgvData;
        protected FlowLayoutPanel pnlButtons;
        protected Button btnRefresh;
        protected Button btnSave;
        protected Button btnDelete;
        protected Label lblStatus;

        protected EntityListForm(string title, string query, params string[] columns)
        {
            _query = query;
            _columns = columns;
            InitializeComponent(title);
        }

        private IPersistenceManager PersistenceManager
        {
            get { return _persistenceManager ?? (_persistenceManager = new PersistenceManager().NativePersistenceManager()); }
        }

        /// <summary>
        /// The rows shown, as the grid edits them.
        /// </summary>
        public IList<T> Rows
        {
            get { return _rows; }
        }

        private void InitializeComponent(string title)
        {
            this.dgvData = new DataGridView();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnRefresh = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.lblStatus = new Label();

            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.AutoGenerateColumns = false;
            this.dgvData.AllowUserToAddRows = true;
            foreach (string column in _columns)
            {
                this.dgvData.Columns.Add(new DataGridViewTextBoxColumn { Name = column, HeaderText = column, DataPropertyName = column, Width = 150 });
            }

            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Padding = new Padding(0, 8, 0, 0);

            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnRefresh, this.btnSave, this.btnDelete, this.lblStatus });

            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.pnlButtons);
            this.Text = title;
            this.Load += new EventHandler(this.EntityListForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.EntityListForm_FormClosed);
        }

        /// <summary>
        /// Reads the rows of the query again.
        /// </summary>
        public void LoadRows()
        {
            PersistenceManager.Session.Clear();
            IList<T> list = PersistenceManager.Session.CreateQuery(_query).List<T>();
            _rows = new BindingList<T>(list.ToList()) { AllowNew = true };
            this.dgvData.DataSource = _rows;
            this.lblStatus.Text = list.Count + " rows";
        }

        /// <summary>
        /// Saves every row shown that holds a value in one of its columns (new rows are inserted),
        /// but no empty row: neither the grid's row for a new entry, whose pending item the list
        /// holds while that row is current, nor one the grid kept after the user left that row.
        /// </summary>
        public void SaveRows()
        {
            this.dgvData.EndEdit();
            T blank = Activator.CreateInstance<T>();
            var properties = _columns.Select(column => typeof(T).GetProperty(column)).ToList();
            var rows = _rows.Where(row => properties.Any(property => !Equals(property.GetValue(row), property.GetValue(blank)))).ToList();
            PersistenceManager.Save<T>(rows);
            this.lblStatus.Text = rows.Count + " rows saved";
        }

        private void EntityListForm_Load(object sender, EventArgs e)
        {
            try
            {
                LoadRows();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            EntityListForm_Load(sender, e);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveRows();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var selected = this.dgvData.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<T>().ToList();
            if (selected.Count == 0 || MessageBox.Show("Delete " + selected.Count + " rows?", this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                PersistenceManager.Delete<T>(selected);
                LoadRows();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void EntityListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_persistenceManager != null)
            {
                _persistenceManager.Dispose();
                _persistenceManager = null;
            }
        }
    }
}
