/*
 * Lets a manager choose a management report scope with three radio buttons: all cases, one case
 * type, or one department. On the first request the control localizes its labels and fills the
 * case type and department dropdowns, both hidden. On every request it shows the dropdown that
 * matches the checked radio button. Case types come from a pipe-separated book listing under the
 * configured root book; departments come from a department collector. Callers read the choice
 * through the Selected properties.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using Dorneno.EvdaBex;
using System.Web.UI.WebControls;
using Dorneno.ManagementReports;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Handles management report page selection for a manager login.
    /// </summary>
    public partial class ManagementReportTypeSelector : System.Web.UI.UserControl
    {
        /// <summary>
        /// Taken from Common.DornenoApp when the control instance is created. It is used for all
        /// strings, configuration and lookups.
        /// </summary>
        private Dorneno.DornenoApp.App m_App = Common.DornenoApp;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling runs only on the first request. On postbacks the existing dropdown items are
            // kept, so filling again would add duplicates.
            if (!IsPostBack)
            {
                this.AllCasesReport.Text = m_App.LoadString("RDBOVERALL");
                this.DepartmentReport.Text = m_App.LoadString("RDBDEPARTMENT");
                this.SpecificCaseReport.Text = m_App.LoadString("RDBSPECIFIC");

                this.rdbLabel.Text = m_App.LoadString("RDBLABEL");

                this.LoadCaseTypes();
                this.LoadDepartments();

                this.CaseTypeDropdown.Style.Add("display", "none");
                this.DepartmentDropdown.Style.Add("display", "none");
            }

            // Runs on every request so the visible dropdown follows the checked radio button after
            // each postback. When no button is checked the property is null, and both dropdowns
            // stay hidden.
            if (this.SelectedRadioButton == "CASETYPE")
            {
                this.CaseTypeDropdown.Style.Add("display", "block");
                this.DepartmentDropdown.Style.Add("display", "none");
            }
            else if (this.SelectedRadioButton == "DEPARTMENT")
            {
                this.CaseTypeDropdown.Style.Add("display", "none");
                this.DepartmentDropdown.Style.Add("display", "block");
            }
            else
            {
                this.CaseTypeDropdown.Style.Add("display", "none");
                this.DepartmentDropdown.Style.Add("display", "none");
            }
        }
        
        /// <summary>
        /// Loads the filtered departments based on case cluster model authorization model
        /// </summary>
        public void LoadDepartments()
        {
            DepartmentDataCollector col = new DepartmentDataCollector();
            if (col.CollectDepartments(m_App))
            {
                try
                {
                    List<string> Departments = new List<string>();
                    // Only the first table of the collected data set is read, row by row, from its
                    // DISPLAYMEMBER column.
                    if (col.AllDepartments.Tables.Count > 0 && col.AllDepartments.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < col.AllDepartments.Tables[0].Rows.Count; i++)
                        {
                            string depName = DornenoGlobal.ConvertNullAndTrim(col.AllDepartments.Tables[0].Rows[i]["DISPLAYMEMBER"]);
                            if (depName != null)
                            {
                                // A name containing a slash keeps only its second segment, so
                                // "A/B/C" adds "B", while a name with no slash such as "Sales" is
                                // added whole. Names already in the list are skipped.
                                string[] departmentStr = depName.Split('/');
                                if (departmentStr.Length > 1 && !Departments.Contains(departmentStr[1])) { Departments.Add(departmentStr[1]); }
                                else if (departmentStr.Length <= 1 && !Departments.Contains(departmentStr[0])) { Departments.Add(departmentStr[0]); }
                            }
                        }
                        int iIndex = 0;
                        // Inserting at an increasing index keeps the names in the order they were
                        // first seen.
                        Departments.ForEach(sName => DepartmentDropdown.Items.Insert(iIndex++, new ListItem(sName, sName)));
                    }
                }
                catch (Exception ex)
                {
                    // A failure is written to the trace instead of stopping the page load.
                    Trace.Write(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Loads the filtered management report case type items based on user authorization model.
        /// </summary>
        public void LoadCaseTypes()
        {
            string[] caseTypeKeyValues = this.GetRawKeyString();

            Dictionary<string, string> caseTypes = new Dictionary<string, string>();
            //skip the first blank key value in the caseTypeKeyValues string array
            for (int i = 0; i <= caseTypeKeyValues.Length; i += 4)
            {
                try
                {
                    // Entries are read in groups of four: the entry at 1+i is the key and the
                    // entry at 3+i is the display name. So i=0 uses entries 1 and 3, and i=4 uses
                    // entries 5 and 7. A repeated key keeps its first name, and any exception in a
                    // group is traced and that group is skipped.
                    if (!caseTypes.ContainsKey(caseTypeKeyValues[1 + i]))
                        caseTypes.Add(caseTypeKeyValues[1 + i], caseTypeKeyValues[3 + i]);
                }
                catch (Exception ex)
                {
                    Trace.Write(ex.ToString());
                }

            }

            int iIndex = 0, index = 0;
            foreach (KeyValuePair<string, string> caseType in caseTypes)
            {
                // Items go in at increasing positions, so the dropdown follows the dictionary's
                // enumeration order. Each item shows the name as its text and carries the key as
                // its value.
                this.CaseTypeDropdown.Items.Insert(iIndex, new ListItem(caseType.Value, caseType.Key));
                iIndex++;
                index++;
            }
            
        }

        /// <summary>
        /// Uses DMS Office API and mashups to get the casetype keys and names and filters based on authorization model.
        /// </summary>
        /// <returns></returns>
        public string[] GetRawKeyString()
        {
            string sZtClusterBookKey = m_App.Config.ZtcRootBookKey;
            StringBuilder sb = new StringBuilder();
            // This switch is set on the shared Item object and stays set after the call.
            m_App.Item.ShowHierarchicalSubBooks = true;
            // Writes the books under the configured root book for the current user, with "R"
            // passed, into the builder. The text is then split on '|' into the flat array that
            // LoadCaseTypes reads.
            m_App.Item.GetBooksAsText(sZtClusterBookKey, m_App.User.UserName, "R", false, ref sb);
            string strExternal = sb.ToString();
            return strExternal.Split('|');
        }

        /// <summary>
        /// Use to know the selected radio button management report type.
        /// Returns either "ALL", "CASETYPE", or "DEPARTMENT"
        /// </summary>
        public string SelectedRadioButton
        {
            get
            {
                // The radio buttons are checked in the order all, specific, department; the result
                // is null when none is checked.
                string value = null;
                if (this.AllCasesReport.Checked)
                    value = "ALL";
                else if (this.SpecificCaseReport.Checked)
                    value = "CASETYPE";
                else if (this.DepartmentReport.Checked)
                    value = "DEPARTMENT";

                return value;
            }
        }
        
        /// <summary>
        /// Use to get management report key.
        /// </summary>
        public string SelectedReportKey
        {
            get
            {
                // Returns the case type key; ASP.NET returns an empty string when nothing is
                // selected.
                return this.CaseTypeDropdown.SelectedValue;
            }
        }

        /// <summary>
        /// Use to get the management report name.
        /// </summary>
        public string SelectedReportName
        {
            get
            {
                return this.CaseTypeDropdown.SelectedItem.Text;
            }
        }

        /// <summary>
        /// Use to get management report key.
        /// </summary>
        public string SelectedDepartmentKey
        {
            get
            {
                return this.DepartmentDropdown.SelectedValue;
            }
        }

        /// <summary>
        /// Use to get the management report name.
        /// </summary>
        public string SelectedDepartmentName
        {
            get
            {
                return this.DepartmentDropdown.SelectedItem.Text;
            }
        }
    }
}
