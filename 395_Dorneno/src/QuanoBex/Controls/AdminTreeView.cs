/*
 * Renders a TreeView as an admin menu and rewrites its generated HTML before output. OnInit
 * registers a script file and five numbered level styles. RenderContents captures the base markup
 * in a StringBuilder and applies a fixed sequence of text replacements that swap inline styles for
 * CSS classes and add a leading cell to every row. It then hands the buffer to
 * ProcessAdminMenuSelection, which marks the row tables of expanded blocks and of the selected
 * entry with extra classes, and writes the result back only if it changed something.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.Web.Profile;
using System.Web.Hosting;
using System.Web.Handlers;

namespace QuanoBex.Controls
{
    public class AdminTreeView : TreeView
    {
        private const string atv_expanded = "atv_expanded";
        private const string TreeMenuSelected = "TreeMenuSelected";
        private const string expandw_png = "expandw.png";
        /// <summary>
        /// Exact opening tag that RenderContents gives every row table; ProcessAdminMenuSelection
        /// searches for this same text, so the two must stay identical.
        /// </summary>
        private const string table_class_TreeMenuRow = "<table class=\"TreeMenuRow\" onclick=\"TreeMenuRowClick(this)\" >";
        /// <summary>
        /// Expanded variant, 14 characters longer than the plain tag (" atv_expanded" plus one
        /// extra space); that difference is used to shift positions after a swap.
        /// </summary>
        private const string table_class_TreeMenuRowExpanded = "<table class=\"TreeMenuRow atv_expanded\"  onclick=\"TreeMenuRowClick(this)\" >";
        /// <summary>
        /// Common prefix of both row tags, so the selected class can be inserted whichever variant
        /// the row has.
        /// </summary>
        private const string table_class_TreeMenuRowClassAttribute = "<table class=\"TreeMenuRow";
        private const string enddiv = "</div>";

        protected override void OnInit(EventArgs e)
        {
            Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "AdminTreeView.js");
            base.OnInit(e);

            // Nodes at depths 0 to 4 get CSS classes ATL0 to ATL4; deeper nodes get no level
            // class.
            for (int i = 0; i < 5; i++)
            {
                TreeNodeStyle style = new TreeNodeStyle();
                style.CssClass = "ATL" + i.ToString();
                this.LevelStyles.Add(style);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Base output goes into a buffer so it can be rewritten as text before anything
            // reaches the real writer.
            StringBuilder sb = new StringBuilder();

            using (StringWriter swriter = new StringWriter(sb))
            {
                using (HtmlTextWriter htmlwriter = new HtmlTextWriter(swriter))
                {
                    base.RenderContents(htmlwriter);
                }
            }

            sb.Replace("TreeView_", "AdminTreeView_");
            // Replacements run in order and some depend on others: the spacer cell and the
            // empty-image cell must be rewritten before every remaining bare <td> becomes class
            // td2, or their patterns would no longer match.
            sb.Replace("<td><div style=\"width:20px;height:1px\"></div></td>", "<td class=\"td1\"></td>");
            sb.Replace("<td><img src=\"images/Tree/empty.png\" alt=\"\" /></td><td><a href=\"javascript:navigateURL(&#39;Default.aspx&#39;);\"", "<td><a href=\"javascript:navigateURL(&#39;Default.aspx&#39;);\"");
            sb.Replace("<td>", "<td class=\"td2\">");
            // Any empty.png images not already removed together with their cell are dropped here.
            sb.Replace("<img src=\"images/Tree/empty.png\" alt=\"\" />", String.Empty);
            sb.Replace(" style=\"border-style:none;font-size:1em;\"", String.Empty);
            sb.Replace(" style=\"border-width:0;\"", String.Empty);
            sb.Replace(" style=\"white-space:nowrap;\"", String.Empty);
            // Every row gets an extra leading td0 cell; this runs after the bare <td> rewrite, so
            // that cell keeps class td0.
            sb.Replace("<tr>", "<tr><td class=\"td0\"></td>");
            // Visibility styles become classes; the atv_expanded marker produced here is what
            // ProcessAdminMenuSelection searches for.
            sb.Replace(" style=\"display:none;\"", " class=\"atv_collapsed\"");
            sb.Replace(" style=\"display:block;\"", " class=\"atv_expanded\"");
            // Row tables get the clickable TreeMenuRow tag that the selection pass looks back for.
            sb.Replace("<table cellpadding=\"0\" cellspacing=\"0\">", table_class_TreeMenuRow);

            // set CSS class 'atv_expanded' on expanded tables and mark the selected menu
            ProcessAdminMenuSelection(sb);

            writer.Write(sb.ToString());
        }

        /// <summary>
        /// Works on a string copy and puts it back into the buffer only when bModified is set; on
        /// an exception the error is traced and the buffer keeps the markup from the replacements.
        /// </summary>
        private void ProcessAdminMenuSelection(StringBuilder sbMarkup)
        {
            try
            {
                string sMarkup = sbMarkup.ToString();
                bool bModified = false;
                int iPos = 0;
                int atv_expired_pos = -1;
                do
                {
                    // Each hit is an atv_expanded marker from an expanded block; a hit at index 0
                    // ends the loop just like no hit.
                    atv_expired_pos = sMarkup.IndexOf(atv_expanded, iPos);
                    if (atv_expired_pos > 0)
                    {
                        // search back to start of TreeMenuRow                          
                        int row_first_pos = sMarkup.LastIndexOf(table_class_TreeMenuRow, atv_expired_pos);
                        // Only a tag after iPos is rewritten, so a row before the current search
                        // start is not marked twice; the marker inserted into the tag lies before
                        // the next search start, so it is not found again.
                        if (row_first_pos > iPos)
                        {
                            sMarkup = sMarkup.Substring(0, row_first_pos) + table_class_TreeMenuRowExpanded + sMarkup.Substring(row_first_pos + table_class_TreeMenuRow.Length);
                            // The expanded tag is 14 characters longer, so the match position
                            // moves by 14 to stay on the same marker.
                            atv_expired_pos += table_class_TreeMenuRowExpanded.Length - table_class_TreeMenuRow.Length;
                            bModified = true;
                        }

                        // search back to the last line break to count the indentation tabs
                        int endOfLastLineBreak = sMarkup.LastIndexOf(Environment.NewLine, atv_expired_pos);
                        // Without a preceding line break the indentation cannot be measured, so
                        // the whole loop stops; the selection step below still runs.
                        if (endOfLastLineBreak < 0)
                        {
                            break;
                        }
                        endOfLastLineBreak += Environment.NewLine.Length;
                        int iTabs = 0;
                        for (; sMarkup[endOfLastLineBreak] == '\t' && endOfLastLineBreak < atv_expired_pos; endOfLastLineBreak++)
                        {
                            iTabs++;
                        }
                        // The block ends where a closing div at the same indentation is followed
                        // by the next row table; for example, a marker line starting with three
                        // tabs gives "\t\t\t</div>" plus the row tag.
                        string beginSubArea = new string('\t', iTabs) + enddiv + table_class_TreeMenuRow;

                        int endOfSubArea = sMarkup.IndexOf(beginSubArea, atv_expired_pos);
                        if (endOfSubArea > 0)
                        {
                            // get substring between atv_expired and start of new subarea to get sub treemenu's
                            string sSubPart = sMarkup.Substring(atv_expired_pos, endOfSubArea - atv_expired_pos);

                            if (sSubPart.Contains(expandw_png))
                            {
                                int iLength = sSubPart.Length;
                                sSubPart = sSubPart.Replace(expandw_png, expandw_png);
                                sMarkup = sMarkup.Substring(0, atv_expired_pos) + sSubPart + sMarkup.Substring(endOfSubArea);
                                endOfSubArea += sSubPart.Length - iLength;
                                bModified = true;
                            }

                            iPos = endOfSubArea; // proceed search at end of the sub area
                        }
                        else  // if no subarea continue behind 'atv_expanded'
                        {
                            iPos = atv_expired_pos + atv_expanded.Length;
                        }
                    }
                } while (atv_expired_pos > 0);

                // now highlight the menu with TreeMenuSelected in it
                int pos_selected = sMarkup.IndexOf(TreeMenuSelected);
                // Only the first TreeMenuSelected is handled; the class goes right after
                // TreeMenuRow in the nearest row tag before it, giving e.g. class="TreeMenuRow
                // TreeMenuSelected atv_expanded" for an expanded row.
                if (pos_selected > 0)
                {
                    int pos_class_attribute = sMarkup.LastIndexOf(table_class_TreeMenuRowClassAttribute, pos_selected);
                    if (pos_class_attribute > 0)
                    {
                        pos_class_attribute += table_class_TreeMenuRowClassAttribute.Length;
                        sMarkup = sMarkup.Substring(0, pos_class_attribute) + " TreeMenuSelected" + sMarkup.Substring(pos_class_attribute);
                        bModified = true;
                    }
                }

                // renew output
                if (bModified)
                {
                    sbMarkup.Clear();
                    sbMarkup.Append(sMarkup);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }
    }
}
