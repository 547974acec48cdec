/*
 * Builds the admin navigation tree for the current user and decides whether that user may open the
 * current admin page. OnPreRender fills TreeMenu on a request that is not a postback while the
 * tree is empty. It either walks the application menu XML through AddSubTreeNode, which keeps only
 * licensed nodes the user's admin level may control, or copies a tree cached per admin level and
 * language. IsAccessibleByAdminLevel maps the request to an XPath query on the same menu XML and
 * checks rights on the matched node; a denial redirects to NoAccess.aspx. Otherwise
 * SelectCorrectNode marks the menu entry for the current page and expands its ancestors. Every
 * step reads the user through m_App, which OnPreRender sets first.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

using System.Security;
using System.Security.Principal;
using System.Security.Permissions;

using Microsoft.Security.Application;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.QuanoBex;
using QuanoBex.Controls;

public class MenuControl : System.Web.UI.UserControl
{
	#region Private Members

	/// <summary>
	/// Application context used by every tree and rights method for the user's admin level,
	/// language and item lookups; it is assigned in OnPreRender before any of them run.
	/// </summary>
	private Dorneno.DornenoApp.App m_App;

	/// <summary>
	/// Marks the container pages whose menu node cannot be found from the page name alone;
	/// GetTypeFromItemKey uses it to build the rest of the selector from ITEM_KEY.
	/// </summary>
	private enum PageType
	{
		NONE,
		BOOK,
		ITEMPROFILES,
		WORKFLOW,
		DESTRUCTIONLIST
	}

	#endregion

	/// <summary>
	/// Filled by BuildAppTree, and the same instance is stored as the cache entry for the user's
	/// admin level and language.
	/// </summary>
	protected AdminTreeView TreeMenu;

	#region Events

	/// <summary>
	/// OnPreRender. Pre-Render page
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <date>5-7-2006</date>
	protected override void OnPreRender(EventArgs e)
	{
		// Users who are not signed in or not approved get no menu and no access check, and
		// returning here also skips base.OnPreRender.
		MembershipUser user = Membership.GetUser();
		if (user == null || user.IsApproved == false)
		{
			return;
		}

		// If language has been changed, clear the menu
		if (Resources.LanguageChanged)
		{
			// The cleared tree is rebuilt below in the new language, but only on a request that is
			// not a postback, because the build condition also requires that.
			TreeMenu.Nodes.Clear();
		}

		m_App = QuanoBexGlobal.Application;

		// If page is not a Postback, build Tree only the first time.
		if (TreeMenu.Nodes.Count == 0 && !Page.IsPostBack)
		{
			// m_App is set above on every request, so the later calls that use it also work on
			// a postback or when the tree already has nodes.
			BuildAppTree();
		}

		// Controle process overnemen van NoAccessAllowed die niet altijd op alle plekken kwam.
		if (IsAccessibleByAdminLevel())
		{
			//Find correct node in treestructure and select it.
			SelectCorrectNode(TreeMenu.Nodes);
		}
		else
		{
			// With true the request is ended here, so the page content is not rendered. Returning
			// skips the tooltips and base.OnPreRender.
			Response.Redirect("NoAccess.aspx", true);
			return;
		}

		TreeMenu.ExpandImageToolTip = m_App.LoadString("TREEVIEWEXPAND");
		TreeMenu.CollapseImageToolTip =	m_App.LoadString("TREEVIEWCOLLAPSE");

		base.OnPreRender(e);
	}

	/// <summary>
	/// BuildAppTree. Build the menu tree from the application menu, or copy it from the cache.
	/// </summary>
	private void BuildAppTree()
	{
		// Menu trees are shared through the cache key
		// "<AdminLevel>-<Language>-APPMENUCONTROLCACHE", so admin level X and language Y use
		// "X-Y-APPMENUCONTROLCACHE"; a miss builds the tree from XML and a hit copies the cached
		// nodes.
		XmlDocument xdTest = null;

		try
		{
			// Check if menu items are loaded already for this Admin Level and Language
			if (QuanoBexGlobal.ASPNETCache[m_App.User.AdminLevel + "-" + m_App.User.Language + "-APPMENUCONTROLCACHE"] == null)
			{
				// Get Admin menu Document Object
				xdTest = QuanoBexGlobal.GetAppMenuXmlDocumentObject(System.Reflection.Assembly.GetExecutingAssembly());

				if (xdTest != null)
				{
					// Each top-level element of the menu XML is a candidate root, and XML comments
					// are skipped so they are never parsed as menu items.
					foreach (XmlNode xnTest in xdTest.DocumentElement.ChildNodes)
					{
						if (xnTest.NodeType != XmlNodeType.Comment)
						{
							// Roots start with the parent key |ADMINROOTNODE| and no parent
							// TreeNode, so AddTreeNodeFromXmlNode puts them straight into
							// TreeMenu; the return value is ignored because hidden roots are
							// simply not added.
							AddSubTreeNode(xnTest, null, @"|ADMINROOTNODE|");
						}
					}

					// Save the complete tree to the cache
					QuanoBexGlobal.CacheAdd(m_App.User.AdminLevel + "-" + m_App.User.Language + "-APPMENUCONTROLCACHE", TreeMenu);
				}
				else
				{
					// Without menu XML nothing is cached, so the next request tries to load it
					// again.
					Response.Redirect("Error.aspx?id=NOAPPMENU", true);
					return;
				}
			}
			else
			{
				// Get the tree from the cache if possible
				TreeView tvBackup = (TreeView)QuanoBexGlobal.ASPNETCache[m_App.User.AdminLevel + "-" + m_App.User.Language + "-APPMENUCONTROLCACHE"];
				TreeNode tnNew = null;

				foreach (TreeNode tnOld in tvBackup.Nodes)
				{
					// Each root is rebuilt from the cached node's text, value, image, URL and
					// target; roots get no tooltip here, while AddChildNodesFromTreeNode sets
					// encoded tooltips on the children.
					tnNew = new TreeNode(tnOld.Text, tnOld.Value, tnOld.ImageUrl, tnOld.NavigateUrl, tnOld.Target);
					TreeMenu.Nodes.Add(tnNew);

					if (tnOld.ChildNodes.Count > 0)
					{
						AddChildNodesFromTreeNode(tnNew, tnOld);
					}

					// Copied roots start collapsed; SelectCorrectNode later expands the ancestors
					// of the selected node.
					tnNew.CollapseAll();
				}

				// Stores this control's TreeMenu under the same key, replacing the tree the nodes
				// were just copied from.
				QuanoBexGlobal.ASPNETCache[m_App.User.AdminLevel + "-" + m_App.User.Language + "-APPMENUCONTROLCACHE"] = TreeMenu;
			}
		}
		catch (Exception exc)
		{
			// Any failure, such as a cached entry that is not a TreeView, is traced. Redirect
			// without an endResponse argument ends the response.
			System.Diagnostics.Trace.WriteLine(exc);
			Response.Redirect("Error.aspx?id=NOAPPMENU");
		}
	}

	/// <summary>
	/// AddChildNodesFromTreeNode. 
	/// </summary>
	/// <param name="CurNode">Behorende bovenliggende TreeNode</param>
	/// <param name="tnChild">Bovenliggende TreeNode</param>
	private void AddChildNodesFromTreeNode(TreeNode CurNode, TreeNode tnChild)
	{
		// Copies tnChild's children (the source) under CurNode (the new node) depth first,
		// recursing for each child that has children of its own, so the whole subtree is
		// reproduced.
		TreeNode tnChildNode = null;

		try
		{
			if (CurNode != null)
			{
				if (tnChild.ChildNodes.Count > 0)
				{
					foreach (TreeNode tnNode in tnChild.ChildNodes)
					{
						tnChildNode = new TreeNode(tnNode.Text, tnNode.Value, tnNode.ImageUrl, tnNode.NavigateUrl, tnNode.Target);
						// Same HTML-attribute-encoded tooltip that AddTreeNodeFromXmlNode gives
						// non-root nodes built from XML.
						tnChildNode.ToolTip = DornenoGlobal.HtmlAttributeEncode(tnChildNode.Text);
						CurNode.ChildNodes.Add(tnChildNode);

						if (tnNode.ChildNodes.Count > 0)
						{
							AddChildNodesFromTreeNode(tnChildNode, tnNode);
						}

						tnChildNode.CollapseAll();
					}
				}
			}
		}
		catch (Exception exc)
		{
			// The exception is traced and swallowed; nodes copied before it stay in the tree.
			System.Diagnostics.Trace.WriteLine(exc);
		}
	}

	/// <summary>
	/// AddSubTreeNode
	/// </summary>
	/// <param name="xnAppNode"></param>
	/// <param name="ParentNode"></param>
	/// <param name="sParentKey"></param>
	/// <returns></returns>
	private bool AddSubTreeNode(XmlNode xnAppNode, TreeNode ParentNode, string sParentKey)
	{
		// The result tells the caller whether this node became visible; the parent counts false
		// results as hidden children.
		bool added = true;
		int HiddenChildCount = 0;
		int ChildCount = 0;
		TreeNodeItem AppNode = new TreeNodeItem();
		// The node exists before its children are processed, so recursive calls can attach
		// children to it before it is attached to its parent or dropped.
		TreeNode CurrentNode = new TreeNode();

		try
		{
			AppNode.ParseFromXmlNode(xnAppNode, m_App.User.Language);

			// Normalises the parent key so it is wrapped in pipes; for example "ADMINROOTNODE"
			// becomes "|ADMINROOTNODE|".
			if (!sParentKey.EndsWith("|"))
			{
				sParentKey += "|";
			}

			if (!sParentKey.StartsWith("|"))
			{
				sParentKey = "|" + sParentKey;
			}

			// Check for licence && right key
			if (QuanoBexGlobal.HaveLicense(AppNode.RightsCheckKey) == true)
				if (CanAddNode(AppNode.RightsCheckKey, sParentKey) == true)
				{
					// Look into subnodes
					foreach (XmlNode xChild in xnAppNode.ChildNodes)
					{
						if (xChild.NodeType != XmlNodeType.Comment)
						{
							// The child's parent key is this key plus this node's rights key.
							// "|ADMINROOTNODE|" with rights key "USERS" passes
							// "|ADMINROOTNODE|USERS", and the child call normalises that to
							// "|ADMINROOTNODE|USERS|".
							if (AddSubTreeNode(xChild, CurrentNode,
							                   sParentKey + AppNode.RightsCheckKey) == false)
								HiddenChildCount += 1;

							ChildCount += 1;
						}
					}

					// A folder whose children are all hidden is dropped, while a leaf (ChildCount
					// 0) is still added. With 3 children and 3 hidden the node is skipped; with 3
					// children and 2 hidden it is added.
					if (HiddenChildCount == ChildCount && ChildCount != 0)
					{
						// Skip folder if it does not have subfolders
						added = false;
					}
					else                 // Add folder if it does have subfolders
					{
						// This returns false when the item has no text, so a permitted node
						// without text still counts as hidden to its parent.
						added = AddTreeNodeFromXmlNode(CurrentNode, AppNode, ParentNode);
					}
				}
				else
				{
					// Without rights the children are never visited, so no part of this subtree
					// appears.
					added = false;
				}
			else
			{
				added = false;
			}
		}
		catch (Exception exc)
		{
			// After an exception the method returns whatever value added held at that point.
			System.Diagnostics.Trace.WriteLine(exc);
		}

		return added;
	}

	/// <summary>
	/// AddTreeNodeFromXmlNode. 
	/// </summary>
	/// <param name="CurrentNode">Tree node to fill at Current Level</param>
	private bool AddTreeNodeFromXmlNode(TreeNode CurrentNode, TreeNodeItem AppNode, TreeNode ParentNode)
	{
		bool added = false;

		try
		{
			// Items without text are not added and return false.
			if (AppNode.NodeText != null)
			{
				TreeNode tnNode = CurrentNode;

				// Create Node if it wasn't already done before in AddTreeNode
				if (CurrentNode == null)
				{
					tnNode = new TreeNode();
				}

				tnNode.Text = AppNode.NodeText;

				if (AppNode.Value != null)
				{
					tnNode.Value = AppNode.Value.ToString();
				}

				if (AppNode.ImageUrl != null)
				{
					tnNode.ImageUrl = AppNode.ImageUrl.ToString();
				}

				if (AppNode.NavigateUrl != null)
				{
					// A URL from NavigateUrl is used first; otherwise the OnClientClick script is
					// stored as the URL, and SelectCorrectNode strips its javascript:navigateURL
					// wrapper before comparing.
					tnNode.NavigateUrl = AppNode.NavigateUrl.ToString();
				}
				else if (AppNode.OnClientClick != null)
				{
					tnNode.NavigateUrl = AppNode.OnClientClick.ToString();
				}

				// Support mail messages in a separate window: target added
				if (AppNode.Target != null)
				{
					tnNode.Target = AppNode.Target.ToString();
				}

				// Add item
				if (ParentNode != null)
				{
					// Only nodes with a parent get a tooltip; roots added to TreeMenu below have
					// none.
					tnNode.ToolTip = DornenoGlobal.HtmlAttributeEncode(tnNode.Text);
					ParentNode.ChildNodes.Add(tnNode);
				}
				else
				{
					// Children were already attached to CurrentNode by the recursion in
					// AddSubTreeNode, so each root enters TreeMenu together with its visible
					// subtree.
					TreeMenu.Nodes.Add(tnNode);
				}

				CurrentNode.CollapseAll();
				added = true;
			}
		}
		catch (Exception exc)
		{
			System.Diagnostics.Trace.WriteLine(exc);
		}

		return added;
	}

	/// <summary>
	/// Checks the licence for the full key, then asks the user whether their admin level may
	/// control the node under sParentKey. A leading "BOOKS|" is removed for the rights check only,
	/// so "BOOKS|ADDRESS" is checked as "ADDRESS". Any exception gives false.
	/// </summary>
	private bool CanAddNode(string sAdminNodeKey, string sParentKey)
	{
		bool canAdd = false;

		try
		{
			if (QuanoBexGlobal.HaveLicense(sAdminNodeKey) == true)
			{
				if (sAdminNodeKey.StartsWith("BOOKS|"))
				{
					sAdminNodeKey = sAdminNodeKey.Replace("BOOKS|", string.Empty);
				}

				canAdd = m_App.User.MayControlAdminNode(sAdminNodeKey, sParentKey, false);
			}
		}
		catch (Exception exc)
		{
			System.Diagnostics.Trace.WriteLine(exc);
		}

		return canAdd;
	}

	/// <summary>
	/// Finds the page key from ?type, then from FROMLISTTYPE/WFTYPE, and otherwise from the file
	/// name. The switch maps that key to a menu value, and rights are checked on the matching menu
	/// node. Keys not listed and without a container prefix skip the menu check. A present ITEM_KEY
	/// finally decides the result through a rights check on the item key itself.
	/// </summary>
	private bool IsAccessibleByAdminLevel()
	{
		// Starts false, so a listed page whose selector finds no menu node is refused.
		bool result = false;
		bool blnDirectRights = false;
		PageType oPageTypeContainer = PageType.NONE;
		string sXpathSelector = string.Empty;
		string sParentKey = string.Empty;

		XmlDocument xdTest = null;

		try
		{
			//Get XML NodeStructure based on current webpage
			xdTest = QuanoBexGlobal.GetAppMenuXmlDocumentObject(System.Reflection.Assembly.GetExecutingAssembly());

			if (xdTest != null)
			{
				string sGetURLPath = string.Empty;
				string sCurrItemKey = string.Empty;

				//Format page URL to make sure the correct XML Node will be selected.
				if (Request.QueryString.Get("type") != null)
				{
					sGetURLPath = Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("type"));

					// Query-string types are matched against the value attribute of menu nodes.
					sXpathSelector = "//treenode[@value='";
				}
				else if ((sGetURLPath = FromListTypeOrWfType()) != null)
				{
					sXpathSelector = "//treenode[@value='";
				}
				else
				{
					// Takes the file name after the last '/': "/admin/Users.aspx" gives
					// "Users.aspx". The switch maps it through "USERS.ASPX" to the selector
					// "//treenode[@navigateurl='Users.aspx".
					sGetURLPath = Request.Path.Substring(Request.Path.LastIndexOf("/") + 1);
					sXpathSelector = "//treenode[@navigateurl='";
				}

				// to control case default does create the type based on item_key, therefore we don't need to give another nodepath which will trigger 
				//NO ACCESS because node does not exists.
				if (Request.QueryString.Get("ITEM_KEY") != null)
				{
					sCurrItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("ITEM_KEY"));
				}

				// Is the loaded profile a special one?
				if (sGetURLPath.Length > 0)
				{
					// An item-profile key whose ITEM_KEY is the default profile for its type
					// becomes ITEMPROFILES|DEFAULT, which maps to the default-profiles node below.
					if ((sGetURLPath.IndexOf("ITEMPROFILES") > -1) && (string.Compare(DornenoProfile.GetDefaultProfileByType(DornenoProfile.GetItemProfileType(sCurrItemKey, m_App)), sCurrItemKey, true) == 0))
					{
						sGetURLPath = "ITEMPROFILES|DEFAULT";
					}
				}

				if (string.Compare(sGetURLPath.ToUpper(), "NOACCESS.ASPX", true) != 0 && string.Compare(sGetURLPath.ToUpper(), "DEFAULT.ASPX", true) != 0)
				{
					//Add page identifiers
					switch (sGetURLPath.ToUpper())
					{
						case "USERS":
							sXpathSelector += "_USERSROOT";
							break;

						case "USERS.ASPX":
							sXpathSelector += "Users.aspx";
							break;

						case "USERPROFILES":
							sXpathSelector += "_USERPROFILES";
							break;

						case "USERPROFILES.ASPX":
							sXpathSelector += "Userprofiles.aspx";
							break;

						case "ADMINISTRATORLEVELS":
							sXpathSelector += "_ADMINLEVELS";
							break;

						case "ADMINISTRATORLEVELS.ASPX":
							sXpathSelector += "Administratorlevels.aspx";
							break;

						// Book types in the query string are prefixed "BOOK|", but the menu values
						// use "BOOKS|".
						case "BOOK|ADDRESS":
							sXpathSelector += "BOOKS|ADDRESS";
							break;

						case "BOOK|CONTACT":
							sXpathSelector += "BOOKS|CONTACT";
							break;

						case "BOOK|DOCUMENT":
							sXpathSelector += "BOOKS|DOCUMENT";
							break;

						case "BOOK|FOLDER":
							sXpathSelector += "BOOKS|FOLDER";
							break;

						case "BOOK|DSPITEM":
							sXpathSelector += "BOOKS|DSPITEM";
							break;

						case "BOOK|LBCATALOG":
							sXpathSelector += "BOOKS|LBCATALOG";
							break;

						// Container pages append nothing here; after the switch,
						// GetTypeFromItemKey appends a suffix built from ITEM_KEY.
						case "BOOK.ASPX":
							oPageTypeContainer = PageType.BOOK;
							break;

						// Default profiles
						case "ITEMPROFILES|DEFAULT":
							sXpathSelector += "_DEFPROFILES";
							break;

						case "ITEMPROFILES|ADDRESS":
							sXpathSelector += "ADDRESSPROFILE";
							break;

						case "ITEMPROFILES|CONTACT":
							sXpathSelector += "CONTACTPROFILE";
							break;

						case "ITEMPROFILES|DOCUMENT":
							sXpathSelector += "DOCUMENTPROFILE";
							break;

						case "ITEMPROFILES|FOLDER":
							sXpathSelector += "FOLDERPROFILE";
							break;

						case "ITEMPROFILES|DSPITEM":
							sXpathSelector += "DSPITEMPROFILE";
							break;

						case "ITEMPROFILES|LBCATALOG":
							sXpathSelector += "LBCATALOGPROFILE";
							break;

						case "ITEMPROFILES|WORKFLOWLINKINSTANCE":
							sXpathSelector += "WORKFLOWPROFILE";
							break;

						case "ITEMPROFILES|ACTIVITY":
							sXpathSelector += "ACTIVITYPROFILE";
							break;

						case "ITEMPROFILE.ASPX":
							oPageTypeContainer = PageType.ITEMPROFILES;
							break;

						case "FORMULAS":
							sXpathSelector += "_FORMULAS";
							break;

						case "FORMULAS.ASPX":
							sXpathSelector += "Formulas.aspx";
							break;

						case "CATCHWORD":
							sXpathSelector += "_CATCHWORD";
							break;

						case "CATCHWORD.ASPX":
							sXpathSelector += "Catchword.aspx";
							break;

						case "TEMPLATES":
							sXpathSelector += "_TEMPLATES";
							break;

						case "TEMPLATES.ASPX":
							sXpathSelector += "Templates.aspx";
							break;

						case "TEMPLATEBLOCKS":
							sXpathSelector += "_TEMPLATEBLOCK";
							break;

						case "TEMPLATEBLOCKS.ASPX":
							sXpathSelector += "Templateblocks.aspx";
							break;

						case "TABLES":
							sXpathSelector += "TABLEMENU";
							break;

						case "TABLES.ASPX":
							sXpathSelector += "Tables.aspx";
							break;

						case "EXCELOVERVIEWS":
							sXpathSelector += "_EXCELREPORTS";
							break;

						case "EXCELOVERVIEWS.ASPX":
							sXpathSelector += "Exceloverviews.aspx";
							break;

						case "OVERVIEWS":
							sXpathSelector += "_REPORTS";
							break;

						case "OVERVIEWS.ASPX":
							sXpathSelector += "Overviews.aspx";
							break;

						case "WORKFLOW|ADDRESS":
							sXpathSelector += "_ADDRESSWORKFLOWS";
							break;

						case "WORKFLOW|DOCUMENT":
							sXpathSelector += "_DOCWORKFLOWS";
							break;

						case "WORKFLOW|FOLDER":
							sXpathSelector += "_FOLDERWORKFLOWS";
							break;

						case "WORKFLOW.ASPX":
							oPageTypeContainer = PageType.WORKFLOW;
							break;

						case "USERROLES":
							sXpathSelector += "_USERROLES";
							break;

						case "USERROLES.ASPX":
							sXpathSelector += "Userroles.aspx";
							break;

						case "EMAIL_.DORNENO":
							sXpathSelector += "DECOSMAILBOX";
							break;

						case "MAILBOXES":
							sXpathSelector += "MAILBOXES";
							break;

						case "MAILBOXES.ASPX":
							sXpathSelector += "Mailboxes.aspx";
							break;

						case "CLEARCACHE.ASPX":
							sXpathSelector += "ClearCache.aspx";
							break;

						case "OPTIONS.ASPX":
							sXpathSelector += "Options.aspx";
							break;

						case "REINDEX.ASPX":
							sXpathSelector += "Reindex.aspx";
							break;

						case "RESTORE.ASPX":
							sXpathSelector += "Restore.aspx";
							break;

						case "AUDITRECORD.ASPX":
							sXpathSelector += "AuditRecord.aspx";
							break;

						case "SYSTEMREPORT.ASPX":
							sXpathSelector += "SystemReport.aspx";
							break;

						case "CLEANDIR.ASPX":
							sXpathSelector += "CleanDir.aspx";
							break;

						case "UPGRADEDATABASE.ASPX":
							sXpathSelector += "UpgradeDatabase.aspx";
							break;

						case "MERGEADDRESSES.ASPX":
						case "MERGEADDRESS.ASPX":
							sXpathSelector += "MergeAddresses.aspx";
							break;

						case "CHECKLIST":
							sXpathSelector += "CHECKLIST";
							break;

						case "CHECKLIST.ASPX":
							sXpathSelector += "Checklist.aspx";
							break;

						case "DISPOSALLIST|TEMPLATE":
						case "DISPOSALLIST|ACTIVE":
						case "DISPOSALLIST|DESTROYED":
							// The three disposal-list keys are used as menu values unchanged, in
							// upper case.
							sXpathSelector += sGetURLPath.ToUpper();
							break;

						case "DESTRUCTIONLIST.ASPX":
							oPageTypeContainer = PageType.DESTRUCTIONLIST;
							break;

						case "EVENTSUBSCRIPTION.ASPX":
							sXpathSelector += "EventSubscription.aspx";
							break;

						case "EVENTSUBSCRIPTION":
							sXpathSelector += "EVENTSUBSCRIPTION";
							break;

						case "SYSTEMCONFIGURATION.ASPX":
							sXpathSelector += "SystemConfiguration.aspx";
							break;

						case "SYSTEMCONFIGURATION":
							sXpathSelector += "SYSTEMCONFIGURATION";
							break;

						case "ENTITYDEFINITION.ASPX":
							sXpathSelector += "EntityDefinition.aspx";
							break;

						case "ENTITYDEFINITION":
							sXpathSelector += "ENTITYDEFINITION";
							break;

						case "EDISUBSCRIPTION.ASPX":
							sXpathSelector += "EDISubscription.aspx";
							break;

						case "EDISUBSCRIPTION":
							sXpathSelector += "EDISUBSCRIPTION";
							break;

						case "EVENTSRESTORE.ASPX":
							sXpathSelector += "EventsRestore.aspx";
							break;

						case "EVENTSRESTORE":
							sXpathSelector += "EVENTSRESTORE";
							break;

						case "DECOSBACKGROUNDSTATUS.ASPX":
							sXpathSelector += "DornenoBackgroundStatus.aspx";
							break;

						case "DECOSBACKGROUNDSTATUS":
							sXpathSelector += "DECOSBACKGROUNDSTATUS";
							break;

						case "CONFIGURATIONEDITOR.ASPX":
							sXpathSelector += "ConfigurationEditor.aspx";
							break;

						case "VALIDATIONSETS":
							sXpathSelector += "VALIDATIONSETS";
							break;

						case "VALIDATIONSETS.ASPX":
							sXpathSelector += "ValidationSets.aspx";
							break;

						case "CUSTOMFUNCTIONS":
							sXpathSelector += "CUSTOMFUNCTIONS";
							break;

						case "CUSTOMFUNCTIONS.ASPX":
							sXpathSelector += "CustomFunctions.aspx";
							break;

						// Other container keys are rewritten to menu values: "WORKFLOW|X" becomes
						// "_XWORKFLOWS", "ITEMPROFILES|X" becomes "XPROFILE", and "BOOK|X" is
						// appended as it is.
						default:
							//Add containers(books/workflows/profiles)
							if (sGetURLPath.StartsWith("BOOK|")
								|| sGetURLPath.StartsWith("WORKFLOW|")
								|| sGetURLPath.StartsWith("ITEMPROFILES|"))
							{
								//Extract the itemtype from the sProfilePath
								if (sGetURLPath.StartsWith("WORKFLOW|"))
								{
									sGetURLPath = sGetURLPath.Replace("WORKFLOW|", string.Empty);
									sGetURLPath = "_" + sGetURLPath + "WORKFLOWS";
								}
								else if (sGetURLPath.StartsWith("ITEMPROFILES|"))
								{
									sGetURLPath = sGetURLPath.Replace("ITEMPROFILES|", string.Empty);
									sGetURLPath = sGetURLPath + "PROFILE";
								}

								sXpathSelector += sGetURLPath;
							}
							else
							{
								//Page is not one of the listed options to be excepted
								blnDirectRights = true;
								// Unlisted pages are allowed without a menu lookup, but an
								// ITEM_KEY is still checked below.
								result = true;
							}

							break;
					}

					//Add the type of the container page based on the item key
					if (!blnDirectRights && oPageTypeContainer != PageType.NONE)
					{
						// For example, Book.aspx with an item of list type ADDRESS appends
						// "Book.aspx?proftype=ADDRESS" to the navigateurl selector.
						sXpathSelector += GetTypeFromItemKey(sCurrItemKey, oPageTypeContainer);
					}

					if (!blnDirectRights)
					{
						// Requotes the value as an XPath literal. "//treenode[@value='_USERSROOT"
						// is cut after "=" to "//treenode[@value=", then "'_USERSROOT'" and "]"
						// are added.
						int iValueStart = sXpathSelector.IndexOf("='") + 2;
						sXpathSelector = sXpathSelector.Substring(0, iValueStart - 1)
							+ ToXPathLiteral(sXpathSelector.Substring(iValueStart)) + "]";

						//Execute check for page rights
						XmlNode xnNode;

						xnNode = xdTest.DocumentElement.SelectSingleNode(sXpathSelector);

						if (xnNode != null)
						{
							TreeNodeItem AppNode = new TreeNodeItem();

							AppNode.ParseFromXmlNode(xnNode, m_App.User.Language);
							var xnParent = xnNode.ParentNode;
							// The parent path is built from the node's XML parent, starting from
							// the same |ADMINROOTNODE| root key that BuildAppTree passes to
							// AddSubTreeNode.
							sParentKey = QuanoBexGlobal.GetPathFromAppMenu(xnParent, "|ADMINROOTNODE|");

							result = CanAddNode(AppNode.RightsCheckKey, sParentKey);

							// Any earlier value is removed before the matched node's rights key is
							// stored as CURRENT_ADMINNODETYPE.
							if (m_App.Cache.InMemoryCache.Contains("CURRENT_ADMINNODETYPE"))
							{
								m_App.Cache.InMemoryCache.Remove("CURRENT_ADMINNODETYPE");
							}

							m_App.Cache.InMemoryCache.Add("CURRENT_ADMINNODETYPE", AppNode.RightsCheckKey);
						}
					}
				}
				else
				{
					result = true;
				}

				// With ITEM_KEY present, a passing result is replaced by the rights check on the
				// item key itself. The parent key is empty when no menu node was matched.
				if ((result == true || blnDirectRights == true) && sCurrItemKey != string.Empty)
				{
					result = CanAddNode(sCurrItemKey, sParentKey);
				}
			}
			else
			{
				// With endResponse false the request goes on and result stays false, so
				// OnPreRender then redirects to NoAccess.aspx.
				Response.Redirect("Error.aspx?id=NOAPPMENU", false);
			}
		}
		catch (Exception exc)
		{
			System.Diagnostics.Trace.WriteLine(exc);
			Response.Redirect("Error.aspx?id=NOAPPMENU");
		}

		return result;
	}

	/// <summary>
	/// Picks a quoting that XPath accepts. "abc" becomes 'abc' and "a'b" becomes "a'b". A value
	/// with both quote kinds, such as a'b"c, becomes concat('a', "'", 'b"c').
	/// </summary>
	private static string ToXPathLiteral(string value)
	{
		if (!value.Contains("'"))
		{
			return "'" + value + "'";
		}

		if (!value.Contains("\""))
		{
			return "\"" + value + "\"";
		}

		return "concat('" + value.Replace("'", "', \"'\", '") + "')";
	}

	private string FromListTypeOrWfType()
	{
		// Returns FROMLISTTYPE, or, on workflow.aspx (compared case-sensitively) only, WFTYPE
		// prefixed with "WORKFLOW|", so WFTYPE=ADDRESS gives "WORKFLOW|ADDRESS". It returns null
		// when neither applies.
		var fromListType = Request.QueryString.Get("FROMLISTTYPE");
		if (fromListType == null && CommonWeb.WebPageName == "workflow.aspx")
		{
			fromListType = Request.QueryString.Get("WFTYPE");
			if (fromListType != null)
			{
				fromListType = "WORKFLOW|" + fromListType;
			}
		}

		if (fromListType != null)
		{
			fromListType = Sanitizer.GetSafeHtmlFragment(fromListType);
		}

		return fromListType;
	}

	private string GetTypeFromItemKey(String sItemKey, PageType oPageTypeContainer)
	{
		string sType = String.Empty, sGetResult = String.Empty;
		string sListType = String.Empty;

		try
		{
			if (sItemKey != String.Empty)
			{
				//Get type where item_key must must be part of
				if (oPageTypeContainer == PageType.ITEMPROFILES)
				{
					sListType = DornenoProfile.GetItemProfileType(sItemKey, m_App);

					if (string.Compare(DornenoProfile.GetDefaultProfileByType(sListType), sItemKey, true) == 0)
					{
						sListType = "DEFAULT";
					}
				}
				else
				{
					sType = m_App.Item.GetItemType(sItemKey);
				}
				// For item-profile pages sType stays empty, so this branch is entered on the page
				// type alone.
				if ((sType.Length > 0) || (oPageTypeContainer == PageType.ITEMPROFILES))
				{
					//Add the type of the found location to the sGetResult
					if (string.Compare(sType, "CONTAINER", true) == 0)
					{
						//Format guest directory
						sListType =  m_App.Item.GetItemType2(sItemKey);
					}
					else if (string.Compare(sType, "DESTRUCTIONLIST",true)== 0
						&& oPageTypeContainer == PageType.DESTRUCTIONLIST)
					{
						sGetResult = Sanitizer.GetSafeHtmlFragment(Request.QueryString["DlType"]);

						if (!string.IsNullOrEmpty(sGetResult))
						{
							sGetResult = "DestructionList.aspx?DlType=" + sGetResult;
						}
					}
					else if (string.Compare(sType, "WORKFLOW",true)== 0 && oPageTypeContainer != PageType.ITEMPROFILES)
					{
						//Workflow always result in D_FILEDIRWORKFLOWS as type. Retrieve parent direcotry
						sListType = m_App.Item.GetItemParent(sItemKey);
						// Keeps the parent key up to "WORKFLOW"; a parent key "ADDRESSWORKFLOWS"
						// gives "ADDRESS".
						sListType = sListType.Substring(0, sListType.IndexOf("WORKFLOW"));
					}


					// A destruction list leaves sListType empty, so the DestructionList.aspx URL
					// built above is returned unchanged.
					if (sListType.Length > 0)
					{
						switch (oPageTypeContainer)
						{
							case PageType.BOOK:
								sGetResult = "Book.aspx?proftype=";
								break;

							case PageType.ITEMPROFILES:
								sGetResult = "itemprofile.aspx?proftype=";
								break;

							case PageType.WORKFLOW:
								sGetResult = "workflow.aspx?Wftype=";
								break;
						}

						//Add the workdir to the searchpath
						if (sGetResult.Length > 0)
						{
							// For example, a workflow page with list type ADDRESS gives
							// "workflow.aspx?Wftype=ADDRESS".
							sGetResult += sListType;
						}
					}
				}
			}
			else
			{
				//No identifier available, then nothing to do
				switch (oPageTypeContainer)
				{
					// These values complete the selector opened by the caller, for example
					// "//treenode[@navigateurl='" + "ONDERHOUDMENU" for Book.aspx opened without
					// an item key.
					case PageType.BOOK:
						sGetResult = "ONDERHOUDMENU";
						break;

					case PageType.ITEMPROFILES:
						sGetResult = "_ITEMPROFILES";
						break;

					case PageType.WORKFLOW:
						sGetResult = "_WORKFLOWS";
						break;

					default:
						break;
				}
			}
		}
		catch (Exception exc)
		{
			// After an exception the result built so far is returned, which starts empty.
			System.Diagnostics.Trace.WriteLine(exc);
		}
		return sGetResult;
	}

	/// <summary>
	/// Get the URL based on the type from the list (books must be prefixed by 'BOOK|', profiles by 'ITEMPROFILES|', workflows by 'WORKFLOW|', disposal lists by 'DISPOSALLIST|')
	/// </summary>
	/// <param name="sListType">book = BOOK|*, profile = ITEMPROFILES|*, workflow = WORKFLOW|*, disposal list = DISPOSALLIST|*</param>
	/// <returns>Local url</returns>
	private string GetURLFromListType(string sListType)
	{
		// Each Substring length equals its prefix length ("ITEMPROFILES|" 13, "BOOK|" 5,
		// "WORKFLOW|" 9, "DISPOSALLIST|" 13), so "BOOK|ADDRESS" gives
		// "Book.aspx?proftype=ADDRESS".
		if (sListType.StartsWith("ITEMPROFILES|"))
		{
			return "Itemprofile.aspx?proftype=" + sListType.Substring(13);
		}
		if (sListType.StartsWith("BOOK|"))
		{
			return "Book.aspx?proftype=" + sListType.Substring(5);
		}
		if (sListType.StartsWith("WORKFLOW|"))
		{
			return "Workflow.aspx?WfType=" + sListType.Substring(9);
		}
		if (sListType.StartsWith("DISPOSALLIST|"))
		{
			return "DestructionList.aspx?DlType=" + sListType.Substring(13);
		}

		// For other types the ?type value is passed through DornenoGlobal.FirstUpper and given
		// ".aspx"; an empty or missing type falls back to the full request URL.
		var sGetResult = Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("type"));
		if (string.IsNullOrEmpty(sGetResult))
		{
			return Request.Url.ToString();
		}

		return DornenoGlobal.FirstUpper(sGetResult) + ".aspx";
	}

	/// <summary>
	/// SelectCorrectNode. 
	/// </summary>
	/// <param name="tc">Tree node collection to search in</param>
	private void SelectCorrectNode(TreeNodeCollection tc)
	{
		// The search path is rebuilt on every recursive call. It is the file name, or the typed
		// URL for list, workflow and destruction pages; a FROMLISTTYPE or WFTYPE value overrides
		// both.
		string sSearchPath = Request.Path;
		sSearchPath = sSearchPath.Substring(sSearchPath.LastIndexOf("/") + 1);

		if (string.Compare(sSearchPath, "LIST.ASPX", true) == 0)
		{
			string sListType = Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("type"));
			sSearchPath = GetURLFromListType(sListType);
		}
		else if (string.Compare(sSearchPath, "WORKFLOW.ASPX", true) == 0)
		{
			sSearchPath = "WORKFLOW.ASPX?WfType=" + Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("WfType"));
		}
		else if (string.Compare(sSearchPath, "DESTRUCTIONLIST.ASPX", true) == 0)
		{
			sSearchPath = "DESTRUCTIONLIST.ASPX?DlType=" + Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("DlType"));
		}

		var fromListType = FromListTypeOrWfType();

		if (fromListType != null)
		{
			sSearchPath = GetURLFromListType(fromListType);
		}

		// Children are visited before the node itself, and every node at every level is set to
		// selected or not selected.
		foreach (TreeNode tn in tc)
		{
			if (tn.ChildNodes.Count > 0)
			{
				SelectCorrectNode(tn.ChildNodes);
			}

			// Removes "~/" and the script wrapper, so "javascript:navigateURL('Users.aspx');"
			// compares as "Users.aspx".
			string URL = tn.NavigateUrl.Replace("~/", "");

			if (URL.StartsWith("javascript"))
			{
				URL = URL.Replace("javascript:navigateURL('", "");
				URL = URL.Replace("');", "");
			}

			// An exact match ignores case; TypeMatchesWithMenuItem adds the partial matches.
			if (string.Compare(URL, sSearchPath, true) == 0 || TypeMatchesWithMenuItem(URL, sSearchPath))
			{
				tn.Selected = true;

				//Expand Parents
				if (tn.Parent != null)
				{
					// Only up to three ancestor levels are expanded.
					tn.Parent.Expanded = true;
					if (tn.Parent.Parent != null)
					{
						tn.Parent.Parent.Expanded = true;
						if (tn.Parent.Parent.Parent != null)
						{
							tn.Parent.Parent.Parent.Expanded = true;
						}
					}
				}
			}
			else
			{
				tn.Selected = false;
			}
		}
	}

	#endregion

	protected void Page_Load(object sender, EventArgs e)
	{

	}

	private bool TypeMatchesWithMenuItem(string sUrl, string sCurrentUrl)
	{
		bool result = false;
		try
		{
			if (!string.IsNullOrWhiteSpace(sUrl) && !string.IsNullOrWhiteSpace(sCurrentUrl))
			{
				// The current URL matches when it contains the menu URL, except that
				// "EventsRestore.aspx" must not match "Restore.aspx", which it contains.
				result = sCurrentUrl.Contains(sUrl) && (sCurrentUrl != "EventsRestore.aspx" || sUrl != "Restore.aspx");

				if (!result && sUrl.Contains("?") && sCurrentUrl.Contains("|"))
				{
					//EVENTSUBSCRIPTION????Q_EVT_MSG_TYPE=SUBSCR
					string[] pagenameparams = sUrl.Split('?');
					// Menu URLs with a query match when the current URL contains the upper-cased
					// page name (or the menu URL is a DestructionList one) and the upper-cased
					// first parameter value. "Page.aspx?x=abc" matches a current URL containing
					// "PAGE" and "ABC".
					if (sCurrentUrl.Contains(pagenameparams[0].Split('.')[0].ToUpper()) || sUrl.Contains("DestructionList"))
					{
						if (sCurrentUrl.Contains(pagenameparams[1].Split('=')[1].ToUpper()))
						{
							result = true;
						}

					}
				}
			}
		}
		catch (Exception)
		{	
		}

		return result;
	}
}
