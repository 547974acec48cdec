/*
 * Lists the stored versions of a file, picked by the query key B, in tblVersions and handles
 * rolling back to a selected version. Page_Load resolves the item and checks view rights. It then
 * fills the lock notice, the version table and the button captions, and writes localized dialog
 * texts into hidden inputs. The selected version travels in the hidden inputs inpSelectedRowID and
 * inpSelectedVersionNumber, which LoadFileVersions sets to the first row on the first request. The
 * menu click handler reads the posted version number, calls Rollback and rebuilds the table on
 * success. With database file storage enabled versions are shown as major and minor, otherwise
 * only the major number is shown.
 */
namespace Dorneno.TorraDex
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.DornenoApp;
    using Dorneno.EldeTra.Interfaces;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;

    /// <summary>
    /// VersionManagement user control
    /// </summary>
    public partial class VersionManagementControl : System.Web.UI.UserControl
    {
        private const string RESOURCE_CLASS = "VersionManagement";
        private const string CSS_CLASS = "class";

        /// <summary>
        /// Application context supplying storage configuration and the current user's language.
        /// </summary>
        private App m_App = Common.DornenoApp;

        /// <summary>
        /// Set on every request in Page_Load, which runs before postback event handlers, so
        /// dbbVersionManagement_OnButtonMenuClick can rely on it.
        /// </summary>
        private IGaltaNiaBlob m_dib;

        /// <summary>
        /// Handles the Page_Load event
        /// </summary>
        /// <param name="sender">object sender, which causes the PageLoad request</param>
        /// <param name="e">event argument</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            bool bResult = false;
            string strBlobKey = DornenoGlobal.ConvertNullAndTrim(this.Request.QueryString["B"]);

            // An empty key skips the lookup and ends in the 404 below.
            if (strBlobKey.Length > 0)
            {
                m_dib = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(strBlobKey, m_App, "BLOB") as IGaltaNiaBlob;
                if (m_dib.Exists)
                {
                    if (m_dib.Rights.MayView)
                    {
                        this.LoadLockedLabel();
                        // LoadFileVersions also sets the initial selection in the hidden inputs,
                        // but only on the first request.
                        this.LoadFileVersions();
                        this.LoadButtonBar();

                        // These localized texts are written into hidden inputs, which puts them in
                        // the rendered page for its client side to read.
                        this.inpRollbackConfirmationQuestion.Value = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "dialog_RollbackConfirmationQuestion");
                        this.inpGetHighestRowSelectedMsg.Value = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "dialog_RollbackHighestRowSelectedMsg");
                        this.inpGetNoRowSelectedMsg.Value = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "dialog_NoRowSelectedMsg");
                        bResult = true;
                    }
                    else
                    {
                        // Missing view rights give 403, kept separate from the 404 used for an
                        // empty key or a nonexistent item.
                        throw new HttpException(403, "Unauthorized access to file.");
                    }
                }
            }

            if (!bResult)
            {
                throw new HttpException(404, "File not found");
            }
        }

        /// <summary>
        /// Handles a click on the version management button menu
        /// </summary>
        /// <param name="sender">Object sender which causes the command event</param>
        /// <param name="e">MenuEventArgs e</param>
        protected void dbbVersionManagement_OnButtonMenuClick(object sender, System.Web.UI.WebControls.MenuEventArgs e)
        {
            // Enum.Parse accepts a member name or a numeric string, so "RollbackFileVersion" and
            // "1" both select the rollback case. Any other value throws an ArgumentException.
            VersionMgmtActions vmaVersionAction = (VersionMgmtActions)Enum.Parse(typeof(VersionMgmtActions), e.Item.Value);
            switch (vmaVersionAction)
            {
                case VersionMgmtActions.RollbackFileVersion:
                    // Rollback also needs edit rights, on top of the view rights Page_Load already
                    // checked.
                    if (!m_dib.Rights.MayEdit)
                    {
                        throw new HttpException(403, "Unauthorized access to file.");
                    }
                    string strSelectedVersionNumber = DornenoGlobal.ConvertNullAndTrim(this.inpSelectedVersionNumber.Value);
                    if (m_App.Config.DatabaseFileStorageEnabled)
                    {
                        // The value must have the major.minor form that LoadFileVersions writes as
                        // the row ID. For example, "3.2" gives major 3 and minor 2.
                        string[] arrVersions = strSelectedVersionNumber.Split('.');
                        int iVersionMajor = DornenoGlobal.ConvertNullToInt32(arrVersions[0]);
                        int iVersionMinor = DornenoGlobal.ConvertNullToInt32(arrVersions[1]);

                        var file = m_dib.DatabaseBlob.GetFileVersion(iVersionMajor, iVersionMinor);
                        var rollbackStatus = m_dib.DatabaseBlob.Rollback(file);
                        // Only a successful rollback rebuilds the table so it shows the new
                        // version list. Any other status is only written to Trace.
                        if (rollbackStatus == RollbackStatus.Successful)
                        {
                            this.LoadFileVersions();
                        }
                        else
                        {
                            Trace.WriteLine("Error of Rollback to " + strSelectedVersionNumber + " with status: " + rollbackStatus.ToString());
                        }
                    }
                    else
                    {
                        // Without database file storage the rollback does nothing but write a
                        // trace line.
                        Trace.WriteLine("Database file storage is not enabled");
                    }
                    break;
            }
            // The raw item value is checked again as a string, and each matching case sets a
            // search mode through Common.SetSelectedSearchMode.
            switch (e.Item.Value)
            {
                case "btnOpenFileVersion":
                    Common.SetSelectedSearchMode(Common.SearchMode.AdvancedSearch);
                    break;
                case "btnFileVersionDetails":
                    Common.SetSelectedSearchMode(Common.SearchMode.CatchwordSearch);
                    break;
                case "btnRefresh":
                    Common.SetSelectedSearchMode(Common.SearchMode.SimpleSearch);
                    break;
            }
        }

        /// <summary>
        /// Member names are matched against the menu item value by Enum.Parse in the click handler,
        /// so renaming a member changes which value it accepts.
        /// </summary>
        private enum VersionMgmtActions
        {
            //enum value should be equal to the button tag in the server control.
            OpenFileVersion = 0,
            RollbackFileVersion = 1,
            ShowFileVersionDetails = 2,
            RefreshWindow = 3,
            CloseWindow = 4
        }

        /// <summary>
        /// Shows the lock row only when LockedBy is non-empty. It fills %1 with the locker's full
        /// name and %2 with the lock date in the user's language, then HTML-encodes the result
        /// because Label.Text is rendered without encoding.
        /// </summary>
        private void LoadLockedLabel()
        {
            if (!string.IsNullOrEmpty(m_dib.LockedBy))
            {
                this.trLocked.Visible = true;

                string strLocked = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "lblLocked");
                this.lblLocked.Text = DornenoGlobal.HtmlEncode(strLocked.Replace("%1", Common.DornenoApp.Item.GetFullNameFromUserName(m_dib.LockedBy)).Replace("%2", DornenoDate.DateFormat(m_dib.LockDate, true, true, m_App.User.Language, false)));
            }
            else
            {
                this.trLocked.Visible = false;
            }
        }

        private void LoadButtonBar()
        {
            this.btn_OpenFileVersion.Text = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "btn_OpenFileVersion");
            this.btn_RollbackFileVersion.Text = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "btn_RollbackFileVersion");
        }

        /// <summary>
        /// Clears tblVersions first because a successful rollback calls this a second time in the
        /// same request, after Page_Load has already filled it. Without the clear, rows would
        /// appear twice. When the data set has no rows, not even the header is added.
        /// </summary>
        private void LoadFileVersions()
        {
            tblVersions.Controls.Clear();
            DataRelation dataRelation;
            DataSet ds = m_dib.GetFileVersionDataSet(out dataRelation);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                this.AddFileVersionHeaderRow();

                bool isFirst = true;
                foreach (DataRow dr in ds.Tables[0].Rows) // Dorneno Binary File Rows
                {
                    HtmlTableRow rowVersion = new HtmlTableRow();
                    string versionId;
                    // The row ID is major.minor, for example "3.2", under database storage and
                    // just the major number, for example "3", otherwise. The rollback handler
                    // splits this value.
                    if (m_App.Config.DatabaseFileStorageEnabled)
                    {
                        versionId = string.Format("{0}.{1}", dr["VersionMajor"], dr["VersionMinor"]);
                    } else
                    {
                        versionId = dr["VersionMajor"].ToString();
                    }

                    rowVersion.ID = versionId;
                    rowVersion.Attributes.Add(CSS_CLASS, "versionMgmtNormal");
                    rowVersion.Attributes.Add("onmouseover", "row_MouseOver(event, this, 'versionMgmtHighlight', 'versionMgmtHighlightSelected')");
                    rowVersion.Attributes.Add("onmouseout", "row_MouseOver(event, this, 'versionMgmtNormal', 'versionMgmtSelected')");
                    // The row's own ID is passed to the click handler, and the mouse handlers swap
                    // between the normal, highlight and selected CSS classes.
                    rowVersion.Attributes.Add("onclick", string.Format("row_Click(event, this, '{0}', 'versionMgmtNormal', 'versionMgmtSelected');", rowVersion.ID));
                    rowVersion.Attributes.Add("data-openfileref", CommonShared.GetOpenFileRefForBlobWithJS(m_dib, versionId, false, false));

                    HtmlTableCell cellMajor = new HtmlTableCell();
                    cellMajor.Attributes.Add(CSS_CLASS, "versionMgmtCell");
                    cellMajor.InnerText = dr["VersionMajor"].ToString();

                    rowVersion.Controls.Add(cellMajor);
                    // The minor column appears only under database storage, matching the header
                    // that AddFileVersionHeaderRow builds, so the two must change together.
                    if (m_App.Config.DatabaseFileStorageEnabled)
                    {
                        HtmlTableCell cellMinor = new HtmlTableCell();
                        cellMinor.Attributes.Add(CSS_CLASS, "versionMgmtCell");
                        cellMinor.InnerText = dr["VersionMinor"].ToString();
                        rowVersion.Controls.Add(cellMinor);
                    }

                    HtmlTableCell cellUserName = new HtmlTableCell();
                    cellUserName.Attributes.Add(CSS_CLASS, "versionMgmtCell");
                    cellUserName.InnerText = dr["UserName"].ToString();
                    
                    rowVersion.Controls.Add(cellUserName);

                    HtmlTableCell cellDate = new HtmlTableCell();
                    cellDate.Attributes.Add(CSS_CLASS, "versionMgmtCell");
                    cellDate.InnerText = DornenoDate.DateFormat((DateTime)dr["LastModified"], true, true, m_App.User.Language, false);

                    rowVersion.Controls.Add(cellDate);

                    HtmlTableCell cellExtension = new HtmlTableCell();
                    cellExtension.Attributes.Add(CSS_CLASS, "versionMgmtCell");
                    DataRow[] dRows = dr.GetChildRows(dataRelation);
                    // Each version picks its own unit from its largest representation. For
                    // example, sizes 900 and 5000000 are both shown in the unit chosen for
                    // 5000000.
                    long largestFileSize = -1;
                    foreach (DataRow dRep in dRows) // Dorneno Binary File Representation Rows
                    {
                        // Unboxing to long requires the FileSize column to hold Int64 values; any
                        // other boxed type throws an InvalidCastException.
                        long fileSize = (long)dRep["FileSize"];
                        if (fileSize > largestFileSize)
                        {
                            largestFileSize = fileSize;
                        }
                    }
                    DornenoGlobal.SizeUnit suUnit = DornenoGlobal.GetSuitableUnit(largestFileSize);

                    foreach (DataRow dRep in dRows) // Dorneno Binary File Representation Rows
                    {
                       // Adds one icon per representation, with a title built from the extension
                       // and the formatted size, encoded for use as an attribute value.
                       HtmlImage iconIOrR = new HtmlImage();
                       string extension = (string)dRep["Extension"];
                       iconIOrR.Src = Common.GetIconUrl(extension);
                       iconIOrR.Attributes.Add("title", DornenoGlobal.HtmlAttributeEncode(string.Format("{0} | {1}: {2}", extension, (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_FileSize"), DornenoGlobal.FormatFileSizeByUnit((long)dRep["FileSize"], suUnit))));

                       cellExtension.Controls.Add(iconIOrR);
                    }

                    rowVersion.Controls.Add(cellExtension);

                    this.tblVersions.Controls.Add(rowVersion);

                    // Only the first data row is handled here. Without database storage its major
                    // cell gets the localized current-version text, and its class is replaced with
                    // the selected style.
                    if (isFirst)
                    {
                        if (!m_App.Config.DatabaseFileStorageEnabled)
                        {
                            cellMajor.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "cell_version_current");
                        }
                        rowVersion.Attributes.Add(CSS_CLASS, "versionMgmtSelected");

                        // The hidden selection is set only on the first request, so a selection
                        // posted back by the page is not overwritten on later postbacks.
                        if (!this.IsPostBack)
                        {
                            this.inpSelectedRowID.Value = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(rowVersion.ClientID);
                            this.inpSelectedVersionNumber.Value = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(rowVersion.ID);
                        }
                        isFirst = false;
                    }
                }
            }
        }

        /// <summary>
        /// Header cells must follow the same column order and the same conditional minor column as
        /// the data rows in LoadFileVersions.
        /// </summary>
        private void AddFileVersionHeaderRow()
        {
           HtmlTableRow rowHeader = new HtmlTableRow();
           rowHeader.Attributes.Add(CSS_CLASS, "versionMgmtHeader");

           HtmlTableCell cellMajor = new HtmlTableCell("th");
           cellMajor.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
           cellMajor.InnerText = (string) this.GetGlobalResourceObject(RESOURCE_CLASS, "header_VersionMajor");
           rowHeader.Controls.Add(cellMajor);
           if (m_App.Config.DatabaseFileStorageEnabled)
           {
              HtmlTableCell cellMinor = new HtmlTableCell("th");
              cellMinor.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
              cellMinor.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_VersionMinor");
              rowHeader.Controls.Add(cellMinor);
           }

           HtmlTableCell cellUserName = new HtmlTableCell("th");
           cellUserName.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
           cellUserName.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_VersionCreator");
           rowHeader.Controls.Add(cellUserName);

           HtmlTableCell cellDate = new HtmlTableCell("th");
           cellDate.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
           cellDate.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_LastModified");
           rowHeader.Controls.Add(cellDate);

           HtmlTableCell cellRepresentation = new HtmlTableCell("th");
           cellRepresentation.Attributes.Add(CSS_CLASS, "versionMgmtHeader");
           cellRepresentation.InnerText = (string)this.GetGlobalResourceObject(RESOURCE_CLASS, "header_Representations");
           rowHeader.Controls.Add(cellRepresentation);

           this.tblVersions.Controls.Add(rowHeader);
        }
    }
}
