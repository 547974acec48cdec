using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using Dorneno.GaltaNia;
using System.Collections;
using System.Web.Security;

/// <summary>
/// This user control creates a tabstrip.
/// In your page you add tabs using the add tab method.
/// To implement some kind of HTML like Radiobuttons you just create divs next to your tabcontrol.
/// When you click a tab you call a javascript function which can make the correct div visible using the divname as defined in the add tab function.
/// </summary>
public partial class TabControl : System.Web.UI.UserControl
{

	/// <summary>
	/// A tab entry; divName is the panel the tab shows, Key identifies the tab to the browser
	/// script, and TabNodeKey selects the admin-level check, with an empty value leaving the tab
	/// enabled.
	/// </summary>
	public struct Tab
	{
		public string Text;
		public string divName;
		public string Key;
		public string TabNodeKey;
	}

	private ArrayList alTabs = new ArrayList();

	private string m_sTabClickFunction = string.Empty;

	private string m_sJSInitFunction = string.Empty;
	private string m_sSelectedClass = "TabControlTabCellS";
	private string m_sClass = "TabControlTabCell";
	
	private bool m_bRightAlign;

	private int m_iSelectedIndex;
	
	private bool m_bEnableHotKeys = true;

	private int m_iCaptionMaxLen = 30;

  private bool m_bHasAdminLevel = true;


	/// <summary>
	/// Event procedure of the asp.net user control.
	/// Here the HTML is builded representing the tabs.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	protected void Page_Load(object sender, System.EventArgs e)
	{      
    // Unapproved users get no tab markup and no init script at all, so the page's call to the init
    // function finds nothing defined.
    if (!Membership.GetUser().IsApproved)
    {
      return;
    }
	  StringBuilder sb = new StringBuilder();

    string sClientIDInitName = this.ClientID;
    // The init function name embeds ClientID so several tab controls on one page, such as a main
    // strip and a sub strip, each get their own global variable and function.
    m_sJSInitFunction = this.ClientID + "_Init()";
    string sPostFix = string.Empty;
    string sCSSClass = string.Empty;
    // The suffix picks the CSS class family, "-" for left-aligned strips and "2" for right-aligned
    // ones, e.g. "ntb-sl" versus "ntb2sl" for the first selected tab.
    string sAdd = "-";
    if (m_bRightAlign)
    {
      sAdd = "2";
    }

    string sTTAdminLevel = "\"" + System.Web.HttpUtility.HtmlAttributeEncode(Resources.LoadString("ADMINLEVEL_RESTRICTION_MESSAGE")) + "\"";

	  sb.AppendLine("<table class='TabControl' id='TabControl'><tr>");
    // Right-aligned strips push their tabs to the right with a 99% wide spacer cell on the left;
    // left-aligned strips get it on the right further down.
    if (m_bRightAlign) //fill with empty cell at left to fill all width
    {
      sb.AppendLine("\t<td width=\"99%\">&nbsp;</td>");
    }
	  for (int i = 0; i < this.TabCount; i++)
	  {
      // Reset before each check, because CheckAdminLevel only assigns the flag for the
      // user-management node keys and would otherwise carry the previous tab's result forward.
      m_bHasAdminLevel = true;
      
      CheckAdminLevel(((Tab)alTabs[i]).TabNodeKey);
      sCSSClass = string.Empty;
      // The first tab uses the "l" (left end) class; later tabs combine the previous tab's state
      // in sPostFix with their own, e.g. a selected tab after an unselected one gives "ntb-us".
      if (i == 0)
        if (i == m_iSelectedIndex)
          sCSSClass = "ntb" + sAdd + "sl";
        else
          sCSSClass = sCSSClass = "ntb" + sAdd + "ul";
      if (sCSSClass.Length == 0)
        if (i == m_iSelectedIndex)
          sCSSClass = "ntb" + sAdd + sPostFix + "s";
        else
          sCSSClass = sCSSClass = "ntb" + sAdd + sPostFix + "u";

      if (i == 0)
        sb.Append("<td class='tabLeft'></td>");

      String str_ttAdminLevel = String.Empty;
      // A tab the user may not control shows the restriction message as its tooltip instead of its
      // caption and Alt hotkey.
      if (m_bHasAdminLevel)
        str_ttAdminLevel = "\"" + System.Web.HttpUtility.HtmlAttributeEncode(((Tab)alTabs[i]).Text + "  [Alt " + (i + 1).ToString() + "]") + "\"";
      else
        str_ttAdminLevel = sTTAdminLevel;

      // Hotkeys are numbered from 1 by position, so tab index 0 gets AccessKey 1; past nine tabs
      // the keys become multi-digit.
      if (i == m_iSelectedIndex)
      {        if (this.EnableHotKeys)
          sb.AppendLine("\t<td class=\"" + m_sSelectedClass + "\" id=\"" + this.ClientID + "_tdTab" + i.ToString() + "\"><a AccessKey = " + (i + 1).ToString() + " onfocus='CheckForAccessKey()' alt=" + str_ttAdminLevel + " title=" + str_ttAdminLevel + " class=\"stab\" id=\"" + this.ClientID + "_aTab" + i.ToString() + "\" href=\"#\">" + ((Tab)alTabs[i]).Text + "</a></td>");
        else
          sb.AppendLine("\t<td class=\"" + m_sSelectedClass + "\" id=\"" + this.ClientID + "_tdTab" + i.ToString() + "\"><a class=\"stab\" id=\"" + this.ClientID + "_aTab" + i.ToString() + "\" href=\"#\">" + ((Tab)alTabs[i]).Text + "</a></td>");      }      else      {        if (this.EnableHotKeys)
          sb.AppendLine("\t<td class=\"" + m_sClass + "\" id=\"" + this.ClientID + "_tdTab" + i.ToString() + "\"><a  AccessKey  = " + (i + 1).ToString() + " onfocus='CheckForAccessKey()' alt = " + str_ttAdminLevel + " title=" + str_ttAdminLevel + " class=\"utab\" id=\"" + this.ClientID + "_aTab" + i.ToString() + "\" href=\"#\">" + ((Tab)alTabs[i]).Text + "</a></td>");
        else
          sb.AppendLine("\t<td class=\"" + m_sClass + "\" id=\"" + this.ClientID + "_tdTab" + i.ToString() + "\"><a class=\"utab\" id=\"" + this.ClientID + "_aTab" + i.ToString() + "\" href=\"#\">" + ((Tab)alTabs[i]).Text + "</a></td>");      }

      // Remembered for the next iteration, so the following tab's class reflects whether this tab
      // was selected.
      if (i == m_iSelectedIndex)
        sPostFix = "s";
      else
        sPostFix = "u";

    }

    // The right-end class is computed here but never written into the markup below.
    if (m_iSelectedIndex == this.TabCount - 1)
    {
      sCSSClass = "ntb" + sAdd + "sr";
    }
    else
    {
      sCSSClass = "ntb" + sAdd + "ur";
    }
	  sb.Append("<td></td>");
    if (!m_bRightAlign) //fill with empty cell at right to fill all width
    {
      sb.AppendLine("\t<td width=\"99%\" class=\"tabRight\">&nbsp;</td>");
    }
    sb.AppendLine("</tr></table>\n");


    sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
    sb.AppendLine("  var " + sClientIDInitName + ";");
	  sb.AppendLine("  function " + m_sJSInitFunction + " {");
    // TabClickFunction yields the literal "null" when unset, so the constructor receives a
    // JavaScript null rather than an empty identifier.
    sb.AppendLine("    " + sClientIDInitName + " = new TabControl(" + this.TabClickFunction + ", '" + m_sSelectedClass + "', '" + m_sClass + "'," + this.HideTabBYSettingSize.ToString().ToLower() + ");");
    sb.AppendLine("    var aTab, tdTab;\n");
	  for (int i = 0; i < this.TabCount; i++)
	  {
      sb.AppendLine("    aTab = $get('" + this.ClientID + "_aTab" + i.ToString() + "');");
      sb.AppendLine("    tdTab = $get('" + this.ClientID + "_tdTab" + i.ToString() + "');");
      sb.AppendLine("    " + sClientIDInitName + ".setClientID('" + this.ClientID + "');");
      // Tab order here must match the cell ids above, since both use the same index i to pair
      // anchor, cell and panel.
      sb.AppendLine("    " + sClientIDInitName + ".AddTab (aTab, tdTab, '" + ((Tab)alTabs[i]).divName + "', '" + ((Tab)alTabs[i]).Key + "');\n");
      
      // The rights check is repeated so the script disables the same tabs whose tooltips were
      // replaced in the markup.
      m_bHasAdminLevel = true;
      CheckAdminLevel(((Tab)alTabs[i]).TabNodeKey);
      if (!m_bHasAdminLevel)
        sb.AppendLine("    " + sClientIDInitName + ".setTabEnabled ('" + ((Tab)alTabs[i]).Key + "','false');\n");            
      if (this.EnableHotKeys)
        sb.AppendLine("AddAccessControl('" + this.ClientID + "_aTab" + i.ToString() + "')");
	  }
	  sb.AppendLine("  }");
	  sb.AppendLine("</script>");

    // The version postfix is appended to the script URL so browsers fetch a new copy when it
    // changes.
    this.Page.ClientScript.RegisterClientScriptInclude("TabControl", "javascript/TabControl.js" + CommonWeb.DornenoScriptPostfix);

	  string sHTML = sb.ToString();

    literal1.Text = sHTML;
	}

	/// <summary>
	/// Index of the selected tab. First tab is index 0
	/// </summary>
	public int SelectedIndex
	{
		set
		{
			this.m_iSelectedIndex = value;
		}
		get
		{
			return this.m_iSelectedIndex;
		}
	}
	/// <summary>
	/// Name of the JS Init function to use since it can contain entropy.
	/// </summary>
	public string JSInitFunction
	{
		get
		{
			return m_sJSInitFunction;
		}
	}


	/// <summary>
	/// Add a tab to the tab control
	/// </summary>
	/// <param name="text">Text to show next to the tab</param>
	/// <param name="divName">Name of the HTML div to hide when the tab isn't selected</param>
	public void AddTab(string text, string divName, string sKey, string sTabNodeKey)
	{
    // Captions pass through ShortCaption first, so the stored text is at most m_iCaptionMaxLen - 3
    // characters when it was longer.
    Tab t;

    //Cut caption length (long caption give problems if more than 2 lines)

    text = ShortCaption(text);

		t.Text = text;
		t.divName = divName;
		t.Key = sKey;
    t.TabNodeKey = sTabNodeKey;

		alTabs.Add(t);
	}

  public void AddTab(string text, string divName, string sKey)
  {
    AddTab(text, divName, sKey, string.Empty);
  }


  /// <summary>
  /// Check admin level node
  /// </summary>
  /// <param name="sNodeKey">Admin level nodekey attached to the tab</param>
  private void CheckAdminLevel(string sNodeKey)
  {
    // Only the user and user-profile node keys are checked; every other key, including empty,
    // leaves the flag as the caller set it.
    if  ((string.Compare(sNodeKey, "_USERPROFILES", true) == 0) ||
        (string.Compare(sNodeKey, "_USERS", true) == 0))
    {
      m_bHasAdminLevel = QuanoBexGlobal.Application.User.MayControlAdminNode(sNodeKey, "|ADMINROOTNODE|_USERMGMT|");
    }
   
  }
  /// <summary>
  /// Create Short String (Max Caption)
  /// </summary>
  /// <param name="sCaption"></param>
  /// <returns></returns>
  /// 
  private string ShortCaption(string sCaption)
  {
    string sResult = String.Empty;

    try
    {
      // With the default limit of 30, a 40-character caption becomes its first 27 characters; no
      // ellipsis is appended. A null caption throws, is traced, and yields an empty string.
      if ((sCaption.Length > m_iCaptionMaxLen) && (m_iCaptionMaxLen > 3))
      {
        sResult = sCaption.Substring(0, m_iCaptionMaxLen - 3);
      }
      else
      {
        sResult = sCaption;
      }
    }
    catch (Exception ex)
    {
      System.Diagnostics.Trace.Write(ex);
    }

    return sResult;
  }
  
  /// <summary>
	/// When true you have tabs which are right aligned
	/// </summary>
	public bool RightAlign
	{
		get
		{
			return m_bRightAlign;
		}
		set
		{
			m_bRightAlign = value;
		}
	}

	/// <summary>
	/// CSS Stylename for unselected tabs.
	/// Default value is TabControlTabCell
	/// </summary>
	public string TabUnselectedClass
    {
        get
        {
            return m_sClass;
        }

        set
        {
            m_sClass = value;
        }
    }

	/// <summary>
	/// CSS Stylename for the selected tab.
	/// Default stylename is TabControlTabCellS
	/// </summary>
	public string TabSelectedClass
    {
        get
        {
            return m_sSelectedClass;        
        }

        set
        {
            m_sSelectedClass = value;
        }
    }

	/// <summary>
	/// Name of the function to execute after clicking a tab.
	/// This function does get the index of the tab as first parameter.
	/// </summary>
	public string TabClickFunction
    {
        get
        {
            // An empty name is emitted as the script literal null.
            if (m_sTabClickFunction.Length > 0)
            {
                return m_sTabClickFunction;
            }
            else
            {
                return "null";
            }
        }

        set
        {
            m_sTabClickFunction = value;
        }
    }

	/// <summary>
	/// Returns the amount of tabs inside the tabcontrol
	/// </summary>
	public int TabCount
	{
		get
		{
			if (alTabs != null)
				return alTabs.Count;
			else
				return 0;
		}
	}

  public bool EnableHotKeys
  {
    get
    {
      return m_bEnableHotKeys;
    }
    set
    {
      m_bEnableHotKeys = value;  
    }
  }

  private bool m_bHideTabBySettingSize;
  public bool HideTabBYSettingSize
  {
    get
    { return m_bHideTabBySettingSize; }
    set
    { m_bHideTabBySettingSize = value; }
  }
}
