/*
 * Renders a scan tree as HTML into a literal, but only for users whose CanViewScanFrameMode is
 * set. Page_Init includes two script files. Page_Load creates the tree and, when DataSource and
 * its XML document exist, adds nodes from that XML. It then writes the tree's HTML. DataSource
 * must be assigned before Page_Load runs, otherwise the tree is rendered without nodes.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Web;

namespace Dorneno.TorraDex {
  public partial class DornenoScanTree : System.Web.UI.UserControl {

    protected System.Web.UI.HtmlControls.HtmlGenericControl ScanTreeContainerDiv;
    protected Literal TreeView;
    private ScanTree m_Tree;
    private ScanListDataSource m_slDataSource;

    protected void Page_Init(object sender, EventArgs e) {
      Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.ScanTree.js");
      Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
    }

    protected void Page_Load(object sender, EventArgs e) {
      if (Common.DornenoApp.User.CanViewScanFrameMode) {
        m_Tree = new ScanTree(Common.DornenoApp);
        LoadDataSource();
        TreeView.Text = m_Tree.HTML();
      }

    }

    public ScanListDataSource DataSource {
      get { return m_slDataSource; }
      set { m_slDataSource = value; }
    }

    private void LoadDataSource() {
      if (m_slDataSource != null) {
        XmlDocument xmlSource = m_slDataSource.DataSource;
        if (xmlSource != null) {
          PopulateTreeView(xmlSource);
        }        
      }
    }


    /// <summary>
    /// Populate tree view
    /// </summary>
    private void PopulateTreeView(XmlDocument xmlDataSource) {
      try {
        //add tree properties
        m_Tree.TreeID = this.ClientID + "ScanTree";
        m_Tree.EnableSelect = true;
        m_Tree.EnableDragDrop = true;

        if (xmlDataSource != null) {
          m_Tree.AddChildNodesToTree(xmlDataSource.DocumentElement, "root");
        }
      }
      catch (Exception ex) {
        System.Diagnostics.Trace.Write(ex);
      }
    }

  }
}
