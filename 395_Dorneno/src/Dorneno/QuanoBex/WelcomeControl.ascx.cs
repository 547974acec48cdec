/*
 * Renders the admin welcome screen, an HTML overview of the application menu XML with one block
 * per top-level group that lists the entries the current user may open. Render serves cached
 * markup: either a custom screen for one admin level or a copy cached per admin level and
 * language. It builds and caches new markup through GenerateWelcomeScreenHTML only when none is
 * found. Generation walks the menu two levels deep, filters every node through
 * ContinueToDisplayCurrentNode, and hands sub-groups to GetNonLeafNodeHTML and links to
 * GetLeafNodeHTML. Each method traces its own exceptions, so a failure yields partial or empty
 * markup rather than an error.
 */
namespace Dorneno.QuanoBex
{
  using System;
  using System.Linq;
  using System.Text;
  using System.Web;
  using System.Xml;
  using System.Reflection;
  using System.Text.RegularExpressions;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;
  using System.Diagnostics;
  using Dorneno.TorraDex;
  using Dorneno.TorraDex.EditFormControls;
  using Dorneno.EvdaBex;
  using Dorneno.EvdaBex.Orm;
  using Dorneno.DornenoApp;
  using Dorneno.QuanoBex;

  public class WelcomeControl : System.Web.UI.UserControl
  {
    /// <summary>
    /// The custom screen wins only when both cache entries are set and the stored admin level
    /// equals the user's, ignoring case; otherwise the per-level, per-language copy is read.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
      try
      {
        string sWelcomeScreenHTML = string.Empty;

        string sCustomWelcomeScreenHTML = DornenoGlobal.ConvertNullAndTrim(QuanoBexGlobal.ASPNETCache["WELCOMESCREEN"]);
        string sAdminLevelKey = DornenoGlobal.ConvertNullAndTrim(QuanoBexGlobal.ASPNETCache["ADMINLEVELKEY"]);

        if ((sCustomWelcomeScreenHTML.Length > 0) && (sAdminLevelKey.Length > 0) && string.Compare(sAdminLevelKey, m_App.User.AdminLevel, true) == 0)
        {
          sWelcomeScreenHTML = sCustomWelcomeScreenHTML;
        }
        else
        {
          // For admin level A and language EN the key is A-EN-WELCOMESCREENCACHE; the generated
          // markup is stored under the same key below.
          sWelcomeScreenHTML = DornenoGlobal.ConvertNullAndTrim(QuanoBexGlobal.ASPNETCache[m_App.User.AdminLevel + "-" + m_App.User.Language + "-WELCOMESCREENCACHE"]);
        }

        // Empty markup is treated as a miss, so a menu that produces nothing is rebuilt on every
        // request.
        if (sWelcomeScreenHTML.Length <= 0)
        {
          sWelcomeScreenHTML = this.GenerateWelcomeScreenHTML();
          QuanoBexGlobal.CacheAdd(m_App.User.AdminLevel + "-" + m_App.User.Language + "-WELCOMESCREENCACHE", sWelcomeScreenHTML);
        }

        writer.Write(sWelcomeScreenHTML);
      }
      catch (Exception ex)
      {
        // Any failure is only traced; since the write comes last, the control then outputs
        // nothing.
        System.Diagnostics.Trace.Write(ex);
      }
    }

    /// <summary>
    /// Builds the whole screen as one string: an outer div and table holding, for each visible
    /// top-level group, a spacer row and a row whose nested table carries the group's image, title,
    /// links and sub-groups. Returns an empty string when the menu XML cannot be loaded.
    /// </summary>
    private string GenerateWelcomeScreenHTML()
    {
      StringBuilder htmlStringBuilder = new StringBuilder();

      try
      {
        //Get App Menu XML
        XmlDocument xAppMenu = null;
        xAppMenu = QuanoBexGlobal.GetAppMenuXmlDocumentObject(Assembly.GetExecutingAssembly());
        if (xAppMenu != null)
        {
          htmlStringBuilder.Append("<div class=\"welcome_div\" id=\"welcome_div\"><div class=\"welcome_inner_div\">");
          htmlStringBuilder.Append("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\" width=\"100%\">");
          // Root of the rights path; children of a group are checked against this plus a bar and
          // the group's rights key.
          string strParentKeys = "|ADMINROOTNODE";
          foreach (XmlNode xNode in xAppMenu.DocumentElement.ChildNodes)
          {
            if ((xNode.NodeType != XmlNodeType.Comment) && (xNode.NodeType != XmlNodeType.DocumentType) && (xNode.NodeType != XmlNodeType.XmlDeclaration))
            {
              TreeNodeItem node = new TreeNodeItem();
              node.ParseFromXmlNode(xNode, m_App.User.Language);

              // The welcome entry itself is left out of its own screen.
              if (node.Id != "MENU_WELCOME")
              {
                if (ContinueToDisplayCurrentNode(xNode, strParentKeys))
                {
                  string strGroupNodeDetailRows = string.Empty;
                  string strRemainingNodesHTMLTable = string.Empty;
                  string strPrevNodeType = string.Empty;
                  int iRowSpanIndex = 2;

                  // A group with no children is shown on its own; a group with children is shown
                  // only if at least one child passes the rights check and renders.
                  bool bISToBeDisplayed = xNode.ChildNodes.Count == 0 ? true : false;// If it doesn't have any chilren then Build Welcome Screen group node HTML
                  foreach (XmlNode xChildNode in xNode.ChildNodes)
                  {
                    // A group without a rights key yields the path |ADMINROOTNODE| because
                    // concatenating null adds nothing.
                    if (ContinueToDisplayCurrentNode(xChildNode, strParentKeys + "|" + node.RightsCheckKey))
                    {
                      // ChildNodes counts comments and text too, so a child holding only a comment
                      // is treated as a sub-group.
                      bool bIsLeafNode = xChildNode.ChildNodes.Count == 0 ? true : false;
                      if (bIsLeafNode)
                      {
                        //Leaf Node
                        bISToBeDisplayed = true;
                        // Leaf links are joined in order into one detail row; GetLeafNodeHTML adds
                        // the bar separator when the previous visible child was also a leaf.
                        strGroupNodeDetailRows = strGroupNodeDetailRows + GetLeafNodeHTML(xChildNode, strPrevNodeType);
                      }
                      else
                      {
                        // Each rendered non-leaf child adds a row beside the group image, so the rowspan
                        // starts at 2 and counts up from there.
                        string strNonLeafNodeHTML = string.Empty;
                        strNonLeafNodeHTML = GetNonLeafNodeHTML(xChildNode, strParentKeys + "|" + node.RightsCheckKey);
                        if (strNonLeafNodeHTML.Length > 0)
                        {
                          // A sub-group that renders empty is left out; it neither shows nor hides
                          // the group.
                          bISToBeDisplayed = true;
                          iRowSpanIndex++;
                          strRemainingNodesHTMLTable = strRemainingNodesHTMLTable + strNonLeafNodeHTML;
                        }
                      }
                      // A sub-group between two leaves resets the marker, so no separator appears
                      // across it.
                      strPrevNodeType = bIsLeafNode ? "LEAF" : "NONLEAF";
                    }
                  }

                  if (bISToBeDisplayed)
                  {
                    htmlStringBuilder.Append("<tr><td colspan=\"2\" vAlign='top'>&nbsp;</td></tr>");
                    htmlStringBuilder.Append("<tr class=\"WelcomeScreenGroupNodeTR\">");
                    htmlStringBuilder.Append("<td>");
                    htmlStringBuilder.Append("<table border='0' cellspacing=\"0\" ><tbody>");
                    htmlStringBuilder.Append("<tr>");
                    if (node.WelcomeScreenImageUrl != null)
                    {
                      // With two rendered sub-groups the counter reached 4, so the image cell gets
                      // rowspan 4.
                      int index = iRowSpanIndex--;//post decrement.                     
                      htmlStringBuilder.Append("<td rowspan='" + index.ToString() + "' vAlign='top' align='center'><img src=\"" + node.WelcomeScreenImageUrl + "\" alt=\"\"/>&nbsp;&nbsp;&nbsp;</td>");
                    }
                    else
                    {
                      int index = iRowSpanIndex--;//post decrement.
                      htmlStringBuilder.Append("<td rowspan='" + index.ToString() + "' vAlign='top' align='center'>&nbsp;&nbsp;&nbsp;</td>");
                    }
                    htmlStringBuilder.Append("<td class=\"WelcomeScreenGroupNode\" vAlign='top' noWrap='true'>");
                    //Now write group node
                    if (node.NavigateUrl != null)
                    {
                      // A navigate URL takes precedence over a client click handler; with neither,
                      // the title is plain text.
                      htmlStringBuilder.Append("<a class=\"WelcomeScreenGroupNode\" href=\"" + node.NavigateUrl + " \">" + node.NodeText + "</a>");
                    }
                    else if (node.OnClientClick != null)
                    {
                      htmlStringBuilder.Append("<a class=\"WelcomeScreenGroupNode\" href=\"#\" onclick=\"" + node.OnClientClick + " \">" + node.NodeText + "</a>");
                    }
                    else
                    {
                      htmlStringBuilder.Append(node.NodeText);
                    }
                    htmlStringBuilder.Append("</td>");
                    htmlStringBuilder.Append("</tr>");//Close the Group Node Detail Row

                    //Add leaf nodes for the current non leaf node.  Start a new row.
                    if (strGroupNodeDetailRows.Length > 0)
                    {
                      // All leaf links share a single row spanning both columns.
                      strGroupNodeDetailRows = "<tr class='GroupNodeDetailRow'><td colspan='2' vAlign='top'>" + strGroupNodeDetailRows + "</td></tr>";
                      htmlStringBuilder.Append(strGroupNodeDetailRows);
                    }

                    //Add remaining Non Leaf Node HTML
                    if (strRemainingNodesHTMLTable.Length > 0)
                    {
                      // Sub-group rows from GetNonLeafNodeHTML are each a tr, so they are wrapped
                      // in their own table.
                      htmlStringBuilder.Append("<tr class='GroupNodeDetailRow'><td vAlign='top' colspan='2'><table cellspacing=\"0\" >" + strRemainingNodesHTMLTable + "</table></td></tr>");
                    }

                    htmlStringBuilder.Append("</tbody></table>");
                    htmlStringBuilder.Append("</td>");//Close the Group Node Table Cell(td)
                    htmlStringBuilder.Append("</tr>");//Close the Group Node Row(tr)
                  }
                }
              }
            }
          }
          // The outer table and divs are closed only on the path where the menu XML was found.
          htmlStringBuilder.Append("</table>");
          htmlStringBuilder.Append("</div></div>");
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
      // After an exception the markup built so far is returned, and Render then caches it like a
      // complete screen.
      return htmlStringBuilder.ToString();
    }

    /// <summary>
    /// Builds one table row for a sub-group: an optional image cell, a bold label cell ending in a
    /// colon, and a cell with its direct leaf links. Returns an empty string when the node text is
    /// empty or no child passes the rights check; the sub-group's own rights were checked by the
    /// caller.
    /// </summary>
    private string GetNonLeafNodeHTML(XmlNode xNode, string sParentKey)
    {
      StringBuilder htmlStringBuilder = new StringBuilder();
      bool bISToBeDisplayed = false;
      try
      {
        // Padding the path with a bar lets the child key be appended directly, e.g.
        // |ADMINROOTNODE|G becomes |ADMINROOTNODE|G| and then |ADMINROOTNODE|G|S for sub-group key
        // S.
        if (!sParentKey.EndsWith("|"))
        {
          sParentKey = sParentKey + "|";
        }
        TreeNodeItem node = new TreeNodeItem();
        node.ParseFromXmlNode(xNode, m_App.User.Language);
        //Now Generate HTML
        if (node.NodeText != null && node.NodeText.Length > 0) // If node Text is blank no need to add it.
        {
          if (node.WelcomeScreenImageUrl != null && node.WelcomeScreenImageUrl.Length > 0)
          {
            htmlStringBuilder.Append("<td vAlign='top'><img src='" + node.WelcomeScreenImageUrl + "'/></td>");
          }
          //Welcome Screen HTML Generation code
          htmlStringBuilder.Append("<td vAlign='top'><b><span class='WelcomeScreenNonLeafNode'>" + node.NodeText + ":&nbsp;&nbsp;</span></b></td>");
          htmlStringBuilder.Append("<td vAlign='top'>");
          bool bIsLeafNode = false;
          string strRemainingNonLeafNodesHTML = string.Empty;
          string strPrevleafNodeType = string.Empty;
          foreach (XmlNode xChildNode in xNode.ChildNodes)
          {
            if (ContinueToDisplayCurrentNode(xChildNode, sParentKey + node.RightsCheckKey))
            {
              // Any visible child, leaf or not, makes the row render, though only leaf children
              // add markup; deeper sub-groups are not drawn.
              bISToBeDisplayed = true;
              bIsLeafNode = xChildNode.ChildNodes.Count == 0 ? true : false;
              if (bIsLeafNode)
              {
                //Leaf Node
                htmlStringBuilder.Append(GetLeafNodeHTML(xChildNode, strPrevleafNodeType));
              }
              // The marker holds the previous visible child's type; it starts empty so that no
              // separator comes before the first one.
              strPrevleafNodeType = bIsLeafNode ? "LEAF" : "NONLEAF";
            }
          }//End of foreach
          //Write the Remaining Non Leaf Nodes
          if (strRemainingNonLeafNodesHTML.Length > 0)
          {
            htmlStringBuilder.Append(strRemainingNonLeafNodesHTML);
          }
          htmlStringBuilder.Append("</td>");
          // The row tag is prepended only once the cells exist; the whole string is still dropped
          // below if no child was visible.
          htmlStringBuilder.Insert(0, "<tr>");
          htmlStringBuilder.Append("</tr>");
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
      if (bISToBeDisplayed)
      {
        return htmlStringBuilder.ToString();
      }
      else
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Renders one menu link as spans. A bar separator comes first when the previous visible
    /// sibling was a leaf, and the link is wrapped with its image when the node has a non-empty
    /// image URL.
    /// </summary>
    private string GetLeafNodeHTML(XmlNode xNode, string sPrevNodeType)
    {
      StringBuilder htmlStringBuilder = new StringBuilder();
      try
      {
        TreeNodeItem node = new TreeNodeItem();
        node.ParseFromXmlNode(xNode, m_App.User.Language);
        // The comparison ignores case, and the empty marker given for the first child never
        // matches, so a row never starts with a bar.
        if (string.Compare(sPrevNodeType, "LEAF", true) == 0)
        {
          htmlStringBuilder.Append("<span vAlign='top' class = 'SepratorSpan'> |</span> ");
        }
        if (node.WelcomeScreenImageUrl != null && node.WelcomeScreenImageUrl.Length > 0)
        {
          htmlStringBuilder.Append("<span vAlign='top' class = 'LeafNodeCombine'>");
          htmlStringBuilder.Append("<span vAlign='top' class = 'LeafNodeImageSpan'><img src=\"" + node.WelcomeScreenImageUrl + "\" /></span>");
        }
        // Spaces become non-breaking, so Edit users renders as Edit&nbsp;users and a link never
        // wraps inside its text.
        string strText = node.NodeText.Replace(" ", "&nbsp;");
        // Link target order: navigate URL, then client click handler, then a bare # anchor.
        if (node.NavigateUrl != null)
        {
          htmlStringBuilder.Append("<span class='LeafNodeSpan'><a href=\"" + node.NavigateUrl + " \" class='WelcomeScreenLeafNode' >" + strText + "</a></span>");
        }
        else if (node.OnClientClick != null)
        {
          htmlStringBuilder.Append("<span class='LeafNodeSpan'><a href=\"#\" onclick=\"" + node.OnClientClick + "\" class='WelcomeScreenLeafNode'>" + strText + "</a></span>");
        }
        else
        {
          htmlStringBuilder.Append("<span class='LeafNodeSpan'><a href=\"#\" class='WelcomeScreenLeafNode' >" + strText + "</a></span>");
        }
        if (node.WelcomeScreenImageUrl != null && node.WelcomeScreenImageUrl.Length > 0)
        {
          htmlStringBuilder.Append("</span>");
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
      return htmlStringBuilder.ToString();
    }

    /// <summary>
    /// Decides whether the current user may see a menu node. Comments are never shown and nodes
    /// without a rights key always are; any other node is shown only if the license covers its key
    /// and the user's rights allow it under the given parent path. Any exception yields false.
    /// </summary>
    private bool ContinueToDisplayCurrentNode(XmlNode xNode, string sParentKey)
    {
      bool bIsValidAdminNode = false;
      try
      {
        // Check for the Rigths on the Current Node
        if (xNode.NodeType != XmlNodeType.Comment)
        {
          TreeNodeItem node = new TreeNodeItem();
          node.ParseFromXmlNode(xNode, m_App.User.Language);
          string strRightsCheckKey = node.RightsCheckKey;

          if (strRightsCheckKey == null)
          {
            bIsValidAdminNode = true;
          }
          else
          {
            if (QuanoBexGlobal.HaveLicense(strRightsCheckKey))
            {
              if (strRightsCheckKey.StartsWith("BOOKS|"))
              {
                // Replace removes every occurrence, not only the prefix; a key BOOKS|X is licensed
                // as BOOKS|X but rights-checked as X.
                strRightsCheckKey = strRightsCheckKey.Replace("BOOKS|", string.Empty);
              }
              //Correct the Parent Key for checking in DB
              if (!sParentKey.EndsWith("|"))
              {
                sParentKey = sParentKey + "|";
              }
              // The rights lookup receives the stripped key and the bar-terminated parent path,
              // e.g. X under |ADMINROOTNODE|.
              bIsValidAdminNode = m_App.User.MayControlAdminNode(strRightsCheckKey, sParentKey);
            }
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }
      return bIsValidAdminNode;
    }

    /// <summary>
    /// Taken from QuanoBexGlobal.Application when each control instance is created, before any
    /// render method reads the user's language, admin level or rights.
    /// </summary>
    private Dorneno.DornenoApp.App m_App = QuanoBexGlobal.Application;
  }
}
