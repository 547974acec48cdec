/*
 * Shows three full-text search option checkboxes: include blobs, combine similar results, and show
 * thumbnails. Each page load sets the labels from the texts the host control supplies and sets the
 * checked state from per-user settings. GetOtherSearchConditions reads the posted form and assigns
 * the result through the properties, whose setters save each choice to the user's settings at
 * once. The blob checkbox shows the inverse of ExcludeBlobs.
 */
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public partial class DornenoOtherSearchOptionsControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Supplied by the host before load; they are HTML-encoded when shown.
        /// </summary>
        private string m_sIncludeBlobsText = string.Empty;
        private string m_sCombineSimilarResultsText = string.Empty;
        private string m_sShowThumbnailsText = string.Empty;

        /// <summary>
        /// An empty string and -1 mean the setting has not been read from the user yet.
        /// </summary>
        private string m_sExcludeBlobs = string.Empty;
        private int m_iMergeResults = -1;

        protected void Page_Load(object sender, EventArgs e)
        {
            UpdateLabels();
            UpdateCheckBoxes();
        }
        private void UpdateLabels()
        {
            this.chkIncludeBlob.Text = DornenoGlobal.HtmlEncode(IncludeBlobsText);
            this.chkCombineSimilarResults.Text = DornenoGlobal.HtmlEncode(CombineSimilarResultsText);
            this.chkShowThumbnails.Text = DornenoGlobal.HtmlEncode(ShowThumbnailsText);
        }
        private void UpdateCheckBoxes()
        {
            // Inverted: the box is checked when blobs are not excluded.
            this.chkIncludeBlob.Checked = !this.ExcludeBlobs;
            this.chkCombineSimilarResults.Checked = this.MergeResults;
            this.chkShowThumbnails.Checked = this.ShowThumbs;
        }
        private void SaveConditions()
        {
            string sCheckBoxValue = string.Empty;

            sCheckBoxValue = chkIncludeBlob.Checked ? "1" : "0";
            // Saves the current checkbox states as "1" or "0" under the FT* names. The blob choice
            // goes to FTSHOWBLOB, while ExcludeBlobs reads and writes ExcludeBlob.
            Common.DornenoApp.User.SetUserVar("FTSHOWBLOB", sCheckBoxValue);

            sCheckBoxValue = chkCombineSimilarResults.Checked ? "1" : "0";
            Common.DornenoApp.User.SetUserVar("FTMERGE", sCheckBoxValue);

            sCheckBoxValue = chkShowThumbnails.Checked ? "1" : "0";
            Common.DornenoApp.User.SetUserVar("FTSHOWTHUMB", sCheckBoxValue);
        }

        public string IncludeBlobsText
        {
            get
            {
                return m_sIncludeBlobsText;
            }
            set
            {
                m_sIncludeBlobsText = value;
            }
        }
        public string CombineSimilarResultsText
        {
            get
            {
                return m_sCombineSimilarResultsText;
            }
            set
            {
                m_sCombineSimilarResultsText = value;
            }
        }
        public string ShowThumbnailsText
        {
            get
            {
                return m_sShowThumbnailsText;
            }
            set
            {
                m_sShowThumbnailsText = value;
            }
        }
        public bool ExcludeBlobs
        {
            get
            {
                // The first read loads the user's "ExcludeBlob" setting, defaulting to "OFF". The
                // compare ignores case, so "On" gives true and "OFF" gives false.
                if (m_sExcludeBlobs.Length == 0)
                {
                    m_sExcludeBlobs = Common.DornenoApp.User.GetUserVar("ExcludeBlob", "OFF");
                }

                return (string.Compare(m_sExcludeBlobs, "on", true)==0);
            }
            set
            {
                // The setter saves "ON" or "OFF" to the user at once.
                m_sExcludeBlobs = (value?"ON":"OFF");
                Common.DornenoApp.User.SetUserVar("ExcludeBlob", m_sExcludeBlobs);
            }
        }
        public bool MergeResults
        {
            get
            {
                if (m_iMergeResults == -1)
                {
                    // Only the number 1 counts as true: "1" gives true, while "0" or "2" give
                    // false.
                    m_iMergeResults = DornenoGlobal.ConvertNullToInt32(Common.DornenoApp.User.GetUserVar("FTMERGE", "0"));
                }

                return (m_iMergeResults == 1);
            }
            set
            {
                m_iMergeResults = (value?1:0);
                Common.DornenoApp.User.SetUserVar("FTMERGE", m_iMergeResults.ToString());
            }
        }
        public bool ShowThumbs
        {
            get
            {
                // Not cached; it reads and writes the user object each time.
                return Common.DornenoApp.User.ShowThumbnailInFulltextResult;
            }
            set
            {
                Common.DornenoApp.User.ShowThumbnailInFulltextResult = value;
            }
        }

        // Gets the blob / merge/ thumb option conditions from the html form
        //
        public void GetOtherSearchConditions()
        {
            // Each assignment saves its setting straight away through the property setter.
            ExcludeBlobs = !CheckBoxChecked("chkIncludeBlob");
            MergeResults = CheckBoxChecked("chkCombineSimilarResults");
            ShowThumbs = CheckBoxChecked("chkShowThumbnails");
        }

        // this function loops throug al keys of the form, if it finds a key
        // starting with the clientID and ending with the the sCheckboxName, we
        // found our checkbox, return whether the checkbox was checked
        //
        private bool CheckBoxChecked(string sCheckboxName)
        {
            bool bChecked = false;

            try
            {

                // A key matches when it contains this control's form name and the checkbox name
                // appears after its first character. Browsers post nothing for unchecked boxes, so
                // the result stays false for them. When several keys match, the last one decides.
                foreach (string key in Request.Form.AllKeys)
                {
                    string sClientID = this.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator);
                    if (key.Contains(sClientID) &&
                        key.IndexOf(sCheckboxName) > 0)
                    {
                        // The posted value must be exactly "on", the browser's default for a
                        // checkbox with no value attribute.
                        bChecked = (string.Compare(DornenoGlobal.ConvertNullAndTrim(Request.Form[key]), "on") == 0 ? true : false);
                    }
                }

            }
            catch (Exception exc)
            {
                // On error the value found so far is returned.
                Trace.WriteLine(exc);
            }
            return bChecked;

        }
    }
}
