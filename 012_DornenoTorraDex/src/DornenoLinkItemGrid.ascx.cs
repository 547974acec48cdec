// The code-behind of DornenoLinkItemGrid.ascx, which no file held (its compiled copy in 234 declares no controls):
// written from its callers (012's DornenoBookTable). Below a row of a list it shows the items linked to the relation
// item (RelItemKey; of RelItemType when set), one check box each, checked when that item is also linked to the main
// item (MainItemKey); a click runs OnCheckboxClick with %1 the item's key and %2 its type.
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public partial class DornenoLinkItemGrid : System.Web.UI.UserControl
    {
        private DataTable m_dtItems = null;

        public string RelItemKey { get; set; }
        public string RelItemType { get; set; }
        public string MainItemKey { get; set; }
        public string MainItemType { get; set; }
        /// <summary>The user may change the links: without it the check boxes are read-only.</summary>
        public bool MayLink { get; set; }
        public string OnCheckboxClick { get; set; }

        private App DornenoApp
        {
            get { return Common.DornenoApp; }
        }

        /// <summary>The items linked to the relation item (ITEM_KEY, ITEMTYPE_KEY, TEXT1), the main item left out.</summary>
        private DataTable Items
        {
            get
            {
                if (m_dtItems == null)
                {
                    string sSql = "SELECT I.ITEM_KEY, I.ITEMTYPE_KEY, I.TEXT1 FROM ITEMREL R JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY"
                        + " WHERE R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL AND R.PARENT_KEY = {0} AND R.CHILD_KEY <> {1}";
                    m_dtItems = string.IsNullOrEmpty(RelItemType)
                        ? DornenoApp.ParamQuery("ITEM", sSql + " ORDER BY I.TEXT1", RelItemKey ?? string.Empty, MainItemKey ?? string.Empty)
                        : DornenoApp.ParamQuery("ITEM", sSql + " AND R.CHILD_TYPE = {2} ORDER BY I.TEXT1", RelItemKey ?? string.Empty, MainItemKey ?? string.Empty, RelItemType);
                }
                return m_dtItems;
            }
        }

        /// <summary>True when there is an item to show.</summary>
        public bool Show
        {
            get { return !string.IsNullOrEmpty(RelItemKey) && Items.Rows.Count > 0; }
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            if (!Show)
                return;
            HtmlTable tbl = new HtmlTable();
            tbl.Attributes["class"] = "LinkItemGrid";
            foreach (DataRow dr in Items.Rows)
            {
                string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                string sType = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]);
                HtmlInputCheckBox chk = new HtmlInputCheckBox();
                chk.ID = "chk" + sKey;
                chk.Checked = !string.IsNullOrEmpty(MainItemKey) && DornenoApp.Item.ItemRelExists(MainItemKey, sKey);
                chk.Disabled = !MayLink;
                if (MayLink && !string.IsNullOrEmpty(OnCheckboxClick))
                    chk.Attributes["onclick"] = OnCheckboxClick.Replace("%1", DornenoGlobal.JSEncode(sKey)).Replace("%2", DornenoGlobal.JSEncode(sType));
                HtmlTableRow row = new HtmlTableRow();
                HtmlTableCell cellCheck = new HtmlTableCell();
                cellCheck.Controls.Add(chk);
                HtmlTableCell cellName = new HtmlTableCell();
                cellName.InnerText = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]);
                row.Cells.Add(cellCheck);
                row.Cells.Add(cellName);
                tbl.Rows.Add(row);
            }
            Controls.Add(tbl);
        }
    }
}
