using System.Xml.Xsl;
using System.Xml.XPath;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Dorneno.TorraDex;
using Dorneno.TorraDex.Common;

namespace Dorneno.SydaFen
{
	/// <summary>
	/// The user control displaying the menu in the menu webpart
	/// </summary>
	public partial class DornenoMenuControl : DornenoUserControlBase
	{
		#region public property methods

		/// <summary>
		/// Property used to get the content id the menu is used for.
		/// The property name is wrongly named, but because it's public it is now documented this way
		/// </summary>
		public string DornenoBookSetting
		{
			get { return (string)GetViewStateValue("DornenoBookSetting"); }
			set { SetViewStateValue("DornenoBookSetting", value); }
		}

		/// <summary>
		/// Property definining how the tree should align its links
		/// </summary>
		public string Align
		{
			get { return (string)GetViewStateValue("Align"); }
			set { SetViewStateValue("Align", value); }
		}

		/// <summary>
		/// Property definining the font definition the treenodes should use
		/// </summary>
		public string Font
		{
			get { return (string)GetViewStateValue("Font"); }
			set { SetViewStateValue("Font", value); }
		}

		/// <summary>
		/// Property definining the method the menu should use, allowed values are 'toggle' (default and can be empty) and 'static'
		/// </summary>
		public string Method
		{
			get { return (string)GetViewStateValue("Method"); }
			set { SetViewStateValue("Method", value); }
		}

    /// <summary>
    /// Property definining the field name the menu should use for finding the name of the node
    /// </summary>
    public string SelectFields
    {
      get { return (string)GetViewStateValue("SelectFields"); }
      set { SetViewStateValue("SelectFields", value); }
    }

    /// <summary>
    /// Property definining the fieldname to use for the tooltip
    /// </summary>
    public string ToolTip
    {
      get { return (string)GetViewStateValue("ToolTip"); }
      set { SetViewStateValue("ToolTip", value); }
    }

    /// <summary>
    /// Property definining how the tree should open nodes, can be empty or none (default), single or all
    /// </summary>
    public string Expand
    {
      get { return (string)GetViewStateValue("Expand"); }
      set { SetViewStateValue("Expand", value); }
    }

    /// <summary>
    /// Property definining whether the tree should show treenode images
    /// </summary>
    public bool NodeIcons
    {
      get { return (bool)GetViewStateValue("NodeIcons"); }
      set { SetViewStateValue("NodeIcons", value); }
    }

    /// <summary>
    /// See NodeTarget property in DornenoTreeControl for more info
    /// </summary>
    public string NodeTarget
    {
      get { return (string)GetViewStateValue("NodeTarget"); }
      set { SetViewStateValue("NodeTarget", value); }
    }

    /// <summary>
    /// The point in the Portal where to replace items in the url
    /// </summary>
    public string GaltaNiaUrl
    {
      get { return (string)GetViewStateValue("GaltaNiaUrl"); }
      set { SetViewStateValue("GaltaNiaUrl", value); }
    }

		#endregion public property methods
	}
}
