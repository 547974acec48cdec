// The tree's settings that the sites' compiled screens (234) give it in their markup.
using System;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex
{
    /// <summary>The kinds of nodes that show a check box (the values of TreeNodeTypes, as the screens give them).</summary>
    [Flags]
    public enum TreeControlCheckboxes
    {
        None = 0,
        Root = 1,
        Parent = 2,
        Leaf = 4,
        All = 7
    }

    public partial class DornenoTreeControl
    {
        public delegate void SelectedDornenoBookChangedEvent(object sender, string sItemKey);

        /// <summary>The nodes show the icon of their book type (App_Themes/Dorneno/Images/&lt;type&gt;.gif, a guess).</summary>
        public bool NodeIcons { get { return VB("NodeIcons", true); } set { ViewState["NodeIcons"] = value; } }

        /// <summary>The nodes that show a check box; setting any turns the check boxes on.</summary>
        public TreeControlCheckboxes ShowCheckBoxes
        {
            get { object o = ViewState["ShowCheckBoxTypes"]; return o == null ? TreeControlCheckboxes.All : (TreeControlCheckboxes)o; }
            set
            {
                ViewState["ShowCheckBoxTypes"] = value;
                m_bShowCheckBoxes = value != TreeControlCheckboxes.None;
                ViewState["ShowCheckBoxes"] = m_bShowCheckBoxes;
            }
        }

        /// <summary>The page's script function called when a check box of the tree changes.</summary>
        public string CheckboxChangeEventHandler { get { return VS("CheckboxChangeEventHandler"); } set { ViewState["CheckboxChangeEventHandler"] = value ?? string.Empty; } }

        /// <summary>The page's script function called once a node's sub-books are filled in (named in the tree's script block).</summary>
        public string OnNodePopulated { get { return VS("OnNodePopulated"); } set { ViewState["OnNodePopulated"] = value ?? string.Empty; } }

        /// <summary>The item types (|-separated) whose nodes cannot be selected, only expanded.</summary>
        public string DisallowSelectItemTypes { get { return VS("DisallowSelectItemTypes"); } set { ViewState["DisallowSelectItemTypes"] = value ?? string.Empty; } }

        /// <summary>The category shown first when the category buttons are on and none was chosen.</summary>
        public string DefaultCategory { get { return VS("DefaultCategory"); } set { ViewState["DefaultCategory"] = value ?? string.Empty; m_bTreeBuilt = false; } }

        private bool IsDisallowedType(string sType)
        {
            return sType.Length > 0 && Array.Exists(DisallowSelectItemTypes.Split('|'), t => string.Compare(t.Trim(), sType, true) == 0);
        }
    }
}
