/*
 * Lets a user reorder the items related to an item, shown as a table with up and down arrows. On
 * each load RenderDataTable checks edit rights first. On a postback it reads posted XML of itemrel
 * elements, each with a key and a sequence, and stores each sequence in the relation extension
 * field NUM1 or NUM2. For parent relations it also stores it, reversed, as the relation's own
 * sequence. It then reads the related keys back ordered by that same field and renders a header
 * from the linked list profile plus one row per viewable item. ItemIsParent decides the relation
 * side, which fixes the field used for both saving and sorting.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using System;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml;

namespace Dorneno.SydaFen
{
    public class SortItems : DornenoBasePage
    {
        protected HtmlGenericControl divDataTable;
        protected HtmlInputSubmit SaveButton;
        protected override void OnPreInit(EventArgs e)
        {
            // A page's master can only be changed during PreInit, so the popup master is chosen
            // here.
            Common.SetWaplMasterPage(Page, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // The cast relies on OnPreInit having set a DornenoPopupMaster.
            DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Master, "SortItems");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            RenderDataTable();
        }

        /// <summary>
        /// Renders a table with the item's relations
        /// </summary>
        private void RenderDataTable()
        {
            string sItemKey;
            string sSelTab = "";
            string sOrderBy = "";
            string sItemType;
            string[] sRelItemKeys;
            GaltaNiaGeneral di;
            bool bItemIsParent;

            sItemKey = Request.QueryString.Get("I");
            sSelTab = Request.QueryString.Get("SELTAB");
            // An "ITEMREL." prefix is renamed, so "ITEMREL.CREATED" becomes "R.CREATED"; a missing
            // O parameter gives an empty string.
            sOrderBy = (Request.QueryString.Get("O") ?? "").Replace("ITEMREL.", "R.");
            if (!(string.IsNullOrEmpty(sItemKey)))
            {
                //Determine item type (in case not set in URL)
                di = new GaltaNiaGeneral(sItemKey, this.DornenoApp);
                sItemType = di.ItemType;
                // Without edit rights nothing is saved or rendered; only a warning is traced.
                if (!di.Rights.MayEdit)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Edit rights required to sort items for user {0} on item {1}", DornenoApp.UserNameOrAppId, sItemKey), "WARNING");
                    return;
                }
                if (!string.IsNullOrEmpty(sItemType))
                {
                    //sSelTab: Determine the child item type
                    bItemIsParent = ItemIsParent(sItemType, sSelTab);
                    try
                    {
                        if ((this.IsPostBack))
                        {
                            string strValue = Request.Form.Get("xml");
                            if (((strValue != null)) && strValue.Length > 0)
                            {
                                XmlDocument doc = new XmlDocument();
                                // With no resolver, external resources referenced by the posted
                                // XML are not fetched while loading.
                                doc.XmlResolver = null;
                                doc.LoadXml(strValue);
                                // Parent relations keep the order in NUM2, others in NUM1; 554
                                // uses the same choice when reading back.
                                string sRelSequenceField = bItemIsParent ? "NUM2" : "NUM1";
                                // The total count is needed at 535 to invert the order.
                                int rlCount = doc.SelectNodes("//itemrel").Count;
                                foreach (XmlNode n in doc.SelectNodes("//itemrel"))
                                {
                                    try
                                    {
                                        // A missing key or sequence attribute makes GetNamedItem
                                        // return null and .Value throw. The exception is traced,
                                        // rethrown and caught at the outer catch, which stops the
                                        // remaining nodes, while earlier commits stay saved.
                                        string rl = n.Attributes.GetNamedItem("key").Value;
                                        int newSeq = (int)DornenoGlobal.ConvertStrToNum(n.Attributes.GetNamedItem("sequence").Value);
                                        GaltaNia.GaltaNia extRel = DornenoApp.Item.GetItemRelExtension(rl, false);
                                        bool b = !(extRel == null) && extRel.Exists;
                                        // For parent relations only an existing extension is
                                        // updated. For other relations, a first lookup that finds
                                        // none is followed by a second lookup with true as the
                                        // second argument.
                                        if (!bItemIsParent || (bItemIsParent && b))
                                        {
                                            if (!b) extRel = DornenoApp.Item.GetItemRelExtension(rl, true);
                                            if (extRel != null && extRel.Exists)
                                            {
                                                object oldSeq = extRel.ItemDataRow[sRelSequenceField];
                                                // Commits only when the stored value differs, so
                                                // unchanged rows cost no write.
                                                if (DornenoGlobal.ConvertNullToInt32(oldSeq) != newSeq)
                                                {
                                                    extRel.ItemDataRow[sRelSequenceField] = newSeq;
                                                    extRel.Commit();
                                                }
                                            }
                                        }
                                        if (bItemIsParent)
                                        {
                                            // With 5 relations, sequence 1 becomes 5 and 5 becomes
                                            // 1, so this sequence runs in reverse of the extension
                                            // field.
                                            newSeq = rlCount - newSeq + 1;
                                            DornenoApp.Item.UpdateItemRelSequence(rl, newSeq);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        System.Diagnostics.Trace.WriteLine(ex);
                                        throw;
                                    }
                                }
                            }
                            //close all open popup windows
                            Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "CloseSortItemWindows", "javascript:HideSelectionFrame();", true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A save error is traced only; the table is still rendered below.
                        System.Diagnostics.Trace.WriteLine(ex);
                    }
                    di.OrderByItemRelExtensionField = bItemIsParent ? "NUM2" : "NUM1";
                    GetRelItemKeysParameters parameters = new GetRelItemKeysParameters();
                    parameters.OrderBy = sOrderBy;
                    // Each entry has the form "itemKey|relationKey", split at 560 and 601.
                    sRelItemKeys = di.GetRelItemKeys(sSelTab, string.Empty, bItemIsParent, parameters);
                    if (sRelItemKeys != null && sRelItemKeys.Length > 0)
                    {
                        string[] parts = sRelItemKeys[0].Split('|');
                        string sFirstChildItemKey = parts[0];
                        // The list profile comes from the first related item only; an empty key
                        // means no table is rendered.
                        string sListProfileKey = di.FormFields.GetLinkedProfileKey(sSelTab, sFirstChildItemKey);
                        if (sListProfileKey.Length > 0)
                        {
                            // Load list profile
                            var pro = new DornenoProfile(DornenoApp, DornenoProfile.ProfileType.List);
                            pro.ProfileKey = sListProfileKey;
                            pro.Load(true);
                            var dt = new HtmlTable();
                            dt.ID = "datatable";
                            //render header part of the table
                            HtmlTableRow tr = new HtmlTableRow();
                            HtmlTableCell th = new HtmlTableCell("th");
                            tr.Cells.Add(th);
                            foreach (DornenoField fld in pro)
                            {
                                th = new HtmlTableCell("th");
                                th.NoWrap = true;
                                int iWidth = fld.DisplayWidthList;
                                int maxLen = DornenoApp.Config.MaxListColumnWidth;
                                // A positive MaxListColumnWidth caps the width.
                                if (maxLen > 0 && maxLen < iWidth)
                                    iWidth = maxLen;
                                // Both branches give width + 1, floored at 5 and multiplied by 6
                                // pixels. Width 10 becomes 11, giving 66px; width 2 becomes 3,
                                // then 5, giving 30px.
                                if (Common.BrowserTypeStartsWith("firefox|mozilla"))
                                    iWidth = Convert.ToInt32(Math.Ceiling(1 + iWidth + 0.0));
                                else
                                    iWidth = Convert.ToInt32(Math.Ceiling((1 + iWidth) * 1.0));
                                if (iWidth < 5)
                                    iWidth = 5;
                                th.Width = (iWidth * 6).ToString() + "px";
                                th.Style[HtmlTextWriterStyle.PaddingRight] = "10px";
                                th.Align = "left";
                                th.InnerText = fld.Description;
                                tr.Cells.Add(th);
                            }
                            dt.Rows.Add(tr);
                            // The texts go into attributes through InnerHtml, so they are
                            // HTML-encoded first.
                            string Up = Server.HtmlEncode((string)GetLocalResourceObject("Up"));
                            string Down = Server.HtmlEncode((string)GetLocalResourceObject("Down"));
                            GaltaNia.GaltaNia item = null;
                            for (int i = 0; i < sRelItemKeys.Length; i++)
                            {
                                parts = sRelItemKeys[i].Split('|');
                                // Entries without a '|' are skipped.
                                if (parts.Length > 1)
                                {
                                    sItemKey = parts[0];
                                    string sRelItemKey = parts[1];
                                    // A fresh item object of the selected tab's type is made for
                                    // each row.
                                    item = GaltaNia.GaltaNia.GetItemFromType(sSelTab);
                                    item.Application = DornenoApp;
                                    item.ItemKey = sItemKey;
                                    if (item.ItemDataRow != null && item.Exists && item.Rights.MayView)
                                    {
                                        //add row for this item
                                        tr = new HtmlTableRow();
                                        tr.ID = sRelItemKey; //specially added to enable easy retrieval of rel item key
                                        //move up/Down arrow cell
                                        th = new HtmlTableCell();
                                        th.NoWrap = true;
                                        th.Align = "left";
                                        // The relation key is JS-quoted into the up() and down()
                                        // handlers of the arrows.
                                        th.InnerHtml = "<img src='images/HandlerUI/up-arrow.png' class='btn' alt=\"" + Up +
                                            "\" title=\"" + Up + "\"  onclick=\"up(" + DornenoGlobal.JSEncodeQuoted(sRelItemKey) +
                                            ");\" />&nbsp;<img src='images/HandlerUI/down-arrow.png' class='btn' alt=\"" + Down + "\" title=\"" + Down +
                                            "\"' onclick=\"down(" + DornenoGlobal.JSEncodeQuoted(sRelItemKey) + ");\" />";
                                        tr.Cells.Add(th);
                                        foreach (DornenoField fld in pro)
                                        {
                                            th = new HtmlTableCell();
                                            th.NoWrap = true;
                                            try
                                            {
                                                th.Align = "left";
                                                // Dates use the application's date format and
                                                // logical fields become on/off images. Everything
                                                // else is trimmed text set through InnerText, which
                                                // encodes it.
                                                if (fld.FieldType == App.FieldType.DateTime)
                                                {
                                                    th.InnerText = DornenoApp.FieldFormat.GetFormattedDateField(fld, item.ItemDataRow[fld.Field.TranslateItemField()].ConvertNullToDate());
                                                }
                                                else if (fld.FieldType == App.FieldType.Logical)
                                                {
                                                    if (item.ItemDataRow[fld.Field.TranslateItemField()].ConvertNullToBool())
                                                        th.InnerHtml = "<img src='images/bit_on.png' border='0' width='15' height='15' alt='' />";
                                                    else
                                                        th.InnerHtml = "<img src='images/bit_off.png' border='0' width='15' height='15' alt='' />";
                                                }
                                                else
                                                    th.InnerText = item.ItemDataRow[fld.Field.TranslateItemField()].ConvertNullAndTrim();
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failing cell is left empty; the row is still
                                                // added.
                                                System.Diagnostics.Trace.WriteLine(ex);
                                            }
                                            tr.Cells.Add(th);
                                        }
                                        dt.Rows.Add(tr);
                                    }
                                }
                            }
                            divDataTable.Controls.Add(dt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True for DOCUMENT, ACTIVITY, WORKFLOWINSTANCE, BLOB and TABLECON whatever the item type;
        /// CONTACT or FOLDER counts only when the item type is ADDRESS. The surrounding pipes stop
        /// partial matches, so "DOC" or an empty tab gives false.
        /// </summary>
        private bool ItemIsParent(string sItemType, string sSelTab)
        {
            //return true if sSelTab is the parent tab of sItemType
            if ("|DOCUMENT|ACTIVITY|WORKFLOWINSTANCE|BLOB|TABLECON|".Contains("|" + sSelTab + "|"))
                return true;
            return ((sSelTab == "CONTACT" || sSelTab == "FOLDER") && (string.Compare(sItemType, "ADDRESS") == 0));
        }
    }
}
