/*
 * Searches contact moment records through NHibernate and shows them in a checkbox list view from
 * which checked rows can be deleted. Search builds an HQL string by appending a clause for each
 * active filter, then binds a parameter for each one under the same conditions. Each row keeps its
 * entity in Tag, and Delete reads it back from there. The shared column sorter is detached while
 * rows are loaded and reattached only when results arrive.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.ContactHistory.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorneno.Kcs.ContactHistory.Entities;
using NHibernate;
using Dorneno.Kcs.Config;

namespace Dorneno.Kcs.Configuration.Manager
{
    public partial class frmDBQueryTool : Form
    {
        /// <summary>
        /// Holds the current sort column and order; ColumnClick changes it, and Search detaches and
        /// reattaches it around each reload.
        /// </summary>
        ListViewColumnSorter lvwColumnSorter;

        public frmDBQueryTool()
        {
            InitializeComponent();
            lvwColumnSorter = new ListViewColumnSorter();

            // Search binds the combo's SelectedIndex, not its selected value, so a filter value
            // depends on the position at which Enum.GetValues lists each member.
            cbxContactType.DataSource = Enum.GetValues(typeof(ContactTypeOption));
            cbxContactSource.DataSource = Enum.GetValues(typeof(ContactSourceOption));

            // Delete and Select All act on checked items rather than the selection, which the
            // designer limits to one row.
            this.lvContactHistory.CheckBoxes = true;
        }

        private void ckbContactType_CheckedChanged(object sender, EventArgs e)
        {
            // The combo starts disabled in the designer; Search also tests this checkbox, so an
            // enabled combo is an active filter.
            this.cbxContactType.Enabled = ckbContactType.Checked;
        }

        private void ckbContactSource_CheckedChanged(object sender, EventArgs e)
        {
            this.cbxContactSource.Enabled = ckbContactSource.Checked;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();  
        }

        private void cbxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (lvContactHistory.Items != null && lvContactHistory.Items.Count > 0)
            {
                // Every current row is set to match the Select All box; with no rows nothing
                // changes.
                foreach (ListViewItem item in lvContactHistory.Items)
                {
                    item.Checked = cbxSelectAll.Checked;
                }
            }
        }

        private void txbQuestion_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Search();
                // Search disables the criteria group while it runs, so focus is returned to this
                // box so the user can keep typing.
                this.txbQuestion.Focus();
            }
        }

        private void txbAnswer_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Search();
                this.txbAnswer.Focus();
            }
        }

        private void lvContactHistory_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            // A click on the sorted column flips its order; a click on another column sorts that
            // column ascending. For example, clicking Question twice gives ascending, then
            // descending.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }
            // Sorting has an effect only after a search with results has attached the sorter.
            this.lvContactHistory.Sort();
        }


        private void Delete()
        {
            try
            {
                // The button is re-enabled after the catch, so it comes back whether the delete
                // succeeds or fails.
                btnDelete.Enabled = false;

                if (lvContactHistory.CheckedItems != null && lvContactHistory.CheckedItems.Count > 0)
                {
                    if (MessageBox.Show(string.Format("There are {0} record(s), do you want to delete?", lvContactHistory.CheckedItems.Count), "Confirmation - Contact History", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        using (var p = new PersistenceManager())
                        {
                            // Each checked row's ContactMoment from Tag is deleted; rows whose Tag
                            // is not a ContactMoment are skipped.
                            using (var m = p.CdrPersistenceManager())
                            {
                                foreach (ListViewItem item in lvContactHistory.CheckedItems)
                                {
                                    var cm = item.Tag as ContactMoment;
                                    if (cm != null)
                                    {
                                        m.Delete<ContactMoment>(cm);
                                    }
                                }

                                // The whole list is cleared, not only the deleted rows, so the
                                // user must search again to see the remaining records.
                                lvContactHistory.Items.Clear();
                                MessageBox.Show("Sucessfully deleted!", "Information - Contact History", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error message is shown and the list is left unchanged.
                MessageBox.Show(ex.Message, "Delete - Contact History", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            btnDelete.Enabled = true;
        }

        private void Search()
        {
            try
            {
                // Disabling the criteria stops a second search from starting while DoEvents pumps
                // messages.
                gbxCriteria.Enabled = false;

                using (var p = new PersistenceManager())
                {
                    using (var m = p.CdrPersistenceManager())
                    {
                        // Both bounds are inclusive. The pickers show only the date, but their
                        // Value carries a time of day as well.
                        var sql = "select c from Dorneno.Kcs.ContactHistory.Entities.ContactMoment c where c.StartDate >=:StartDate and c.StartDate <=:EndDate";
                       
                        // This condition must match the one that binds ContactType below; a clause
                        // without its parameter, or a parameter without its clause, makes the
                        // query fail. A SelectedIndex of 0 adds no type filter.
                        if (ckbContactType.Checked && cbxContactType.SelectedIndex != 0)
                        {
                            sql += " and c.ContactType=:ContactType";
                        }

                        if (ckbContactSource.Checked)
                        {
                            sql += " and c.ContactSource=:ContactSource";
                        }

                        // The text is trimmed only for this test; the pattern is built from the
                        // untrimmed text.
                        if(!string.IsNullOrEmpty(txbQuestion.Text.Trim()))
                        {
                            sql += " and c.Subject like:Question";
                        }

                        if (!string.IsNullOrEmpty(txbAnswer.Text.Trim()))
                        {
                            sql += " and c.Memo like:Answer";
                        }

                        var q = m.Session.CreateQuery(sql);
                        q.SetParameter<DateTime>("StartDate", dtpFromDate.Value);
                        q.SetParameter<DateTime>("EndDate", dtpToDate.Value);

                        if (ckbContactType.Checked && cbxContactType.SelectedIndex != 0)
                        {
                            q.SetParameter<int>("ContactType", cbxContactType.SelectedIndex);
                        }

                        if (ckbContactSource.Checked)
                        {
                            q.SetParameter<int>("ContactSource", cbxContactSource.SelectedIndex);
                        }

                        if (!string.IsNullOrEmpty(txbQuestion.Text.Trim()))
                        {
                            // Wraps the text for a substring match; "abc" becomes "%abc%".
                            q.SetParameter("Question", string.Format("%{0}%", txbQuestion.Text));
                        }

                        if (!string.IsNullOrEmpty(txbAnswer.Text.Trim()))
                        {
                            q.SetParameter("Answer", string.Format("%{0}%", txbAnswer.Text));
                        }

                        q.SetTimeout(-1);

                        Application.DoEvents();

                        var ms = q.List<ContactMoment>();

                        // The sorter is removed before rows are added so the list is not re-sorted
                        // on every insert.
                        lvContactHistory.Items.Clear();
                        lvContactHistory.ListViewItemSorter = null;

                        if (ms != null && ms.Count > 0)
                        {
                            foreach (var m1 in ms)
                            {
                                // The first column has no text and carries only the row's
                                // checkbox.
                                ListViewItem item = lvContactHistory.Items.Add("");
                                item.SubItems.Add(m1.Subject);
                                item.SubItems.Add(m1.Memo);
                                item.SubItems.Add(m1.ContactType.ToString());
                                item.SubItems.Add(m1.ContactSource.ToString());
                                item.SubItems.Add(m1.StartDate.Value.ToString("dd MMM yyyy HH:mm:ss"));
                                item.SubItems.Add(m1.EndDate.Value.ToString("dd MMM yyyy HH:mm:ss"));
                                item.SubItems.Add(m1.ContactPerson);
                                // Delete reads the entity back from Tag.
                                item.Tag = m1;

                                Application.DoEvents();
                            }

                            // Reattaching the sorter orders the new rows by the last chosen column
                            // and order.
                            lvContactHistory.ListViewItemSorter = lvwColumnSorter;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Search - Contact History", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Re-enabled after the try/catch, so the criteria come back even when the query
            // throws.
            gbxCriteria.Enabled = true;
        }
    }
}
