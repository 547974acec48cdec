/*
 * Holds the state of one tab in the item edit form, as an AjaxControlToolkit TabPanel with plain
 * properties: the main item, the related item type, the relation type, the caption, the related
 * item count, the direction of the relation, and the grouping links between panels. EditFormTabs
 * fills these properties, groups panels by RelItemType and then points each panel of a group at
 * the one panel that is actually rendered. The only logic is the fallback in ListRelTypes.
 */
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI;
using AjaxControlToolkit;

namespace Dorneno.TorraDex.EditFormControls
{
    public class DornenoTabPanel : TabPanel
    {
        private string m_sMainItemKey = string.Empty;
        private string m_sRelItemType = string.Empty;
        private string m_sRelTypeKey = string.Empty;
        private string m_sCaption = string.Empty;
        private string m_sSubTabCaption = string.Empty;
        /// <summary>
        /// Number of related items shown for this tab; EditFormTabs uses a value above zero to pick
        /// the default subtab.
        /// </summary>
        private int m_iRelItemCount = 0;
        private string m_sListRelTypes = string.Empty;
        private string m_sMainItemType = string.Empty;
        private bool m_bIsParent = false;
        /// <summary>
        /// Stays null until the panel is rendered as a group's main tab; the list then holds every
        /// panel of the group, this one included.
        /// </summary>
        private List<DornenoTabPanel> m_lstSubTabs = null;
        /// <summary>
        /// Set on every panel of a group to the rendered panel, so the rendered panel refers to
        /// itself.
        /// </summary>
        private DornenoTabPanel m_dtpMainTabPanel = null;

        private bool m_bActiveTabPanel = false;

        public string MainItemKey
        {
            get
            { return m_sMainItemKey; }
            set
            { m_sMainItemKey = value; }
        }
        public string MainItemType
        {
            get { return m_sMainItemType;}
            set { m_sMainItemType = value;}
        }
        public string RelItemType
        {
            get
            { return m_sRelItemType; }
            set
            { m_sRelItemType = value; }
        }
        public string Caption
        {
            get
            { return m_sCaption; }
            set
            { m_sCaption = value;}
        }
        public string SubTabCaption
        {
            get
            { return m_sSubTabCaption; }
            set
            { m_sSubTabCaption = value; }
        }
        public int RelItemCount
        {
            get { return m_iRelItemCount; }
            set { m_iRelItemCount = value; }
        }
        public bool IsParent
        {
            get { return m_bIsParent; }
            set { m_bIsParent = value; }
        }
        public string RelType
        {
            get { return m_sRelTypeKey; }
            set { m_sRelTypeKey = value; }
        }
        public string ListRelTypes
        {
            get
            {
                // While empty, this getter copies RelType in and keeps that copy, so later RelType
                // changes don't reach it. For example, with RelType "A" the first read gives "A",
                // and EditFormTabs then appends "|B" to make "A|B".
                if (m_sListRelTypes.Length == 0)
                {
                    m_sListRelTypes = RelType;
                }
                return m_sListRelTypes;
            }
            set
            {
                m_sListRelTypes = value;
            }
        }
        public List<DornenoTabPanel> SubTabs
        {
            get
            {
                return m_lstSubTabs;
            }
            set
            {
                m_lstSubTabs = value;
            }
        }
        public DornenoTabPanel MainTab
        {
            get { return m_dtpMainTabPanel; }
            set { m_dtpMainTabPanel = value; }
        }
        public bool ActiveTabPanel
        {
            get { return m_bActiveTabPanel; }
            set { m_bActiveTabPanel = value; }
        }
    }
}
