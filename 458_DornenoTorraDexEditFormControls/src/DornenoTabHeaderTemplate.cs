/*
 * An ITemplate that renders a tab's header as a caption panel and, when there is more than one
 * sub-tab, a hover-menu popup listing the sub-tabs as link buttons. InstantiateIn builds the
 * caption into the shared m_pnlCaption field and then calls AddSubTabs, which needs that panel's
 * ID as the hover target, so the order must stay. For the "tabOTHER" tab, the caption shows a
 * drop-down image unless a sub-tab is active, in which case it shows that sub-tab's caption.
 * AddSubTabToPanel builds each row's text from relation-type and item-type strings and writes it
 * back into the sub-tab's SubTabCaption.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;

namespace Dorneno.TorraDex.EditFormControls
{
    public class DornenoTabHeaderTemplate : ITemplate
    {
        private DornenoTabPanel m_dtp = null;
        private Panel m_pnlCaption = null;
        private List<DornenoTabPanel> m_lstSubTabs = null;
        private IGaltaNia m_di = null;
        private App m_App;

        //------------------------------------------------------------------------------------
        public DornenoTabHeaderTemplate(IGaltaNia di, DornenoTabPanel tp, List<DornenoTabPanel> lstSubTabs)
        {
            m_di = di;
            m_dtp = tp;
            m_lstSubTabs = lstSubTabs;
            // With no item, strings and user settings come from the shared application object.
            m_App = di != null ? di.Application : CommonShared.DornenoApp;
        }

        //------------------------------------------------------------------------------------
        public void InstantiateIn(Control container)
        {
            try
            {

                m_pnlCaption = new Panel();

                // This ID also serves as the hover menu's TargetControlID in AddSubTabs.
                m_pnlCaption.ID = "pnlTabCaption" + m_dtp.RelItemType;
                m_pnlCaption.Attributes.Add ("aria-label", m_pnlCaption.ID);

                m_pnlCaption.BorderStyle = BorderStyle.None;
                if (string.Compare(m_dtp.ID, "tabOTHER", true) == 0)
                {
                    // For "tabOTHER", the first sub-tab marked active supplies the caption
                    // controls.
                    DornenoTabPanel activeTab = m_dtp.SubTabs.Find(tp => tp.ActiveTabPanel == true);

                    if (activeTab == null)
                    {
                        HtmlImage imgOtherTab = new HtmlImage();

                        imgOtherTab.ID = "imgTabDropdown";

                        imgOtherTab.Attributes.Add("class", "othertab");
                        imgOtherTab.Attributes.Add("src", "images/othertab@2x.png");

                        m_pnlCaption.Attributes["class"] = "tabcaption";

                        HtmlGenericControl hgcCaption = new HtmlGenericControl("div");
                        hgcCaption.ID = "divCaption";

                        m_pnlCaption.Controls.Add(imgOtherTab);
                        m_pnlCaption.Controls.Add(hgcCaption);
                    }
                    else
                    {
                        AddTabPanelControlsToTab(activeTab);
                    }
                }
                else
                {
                    AddTabPanelControlsToTab(m_dtp);
                }

                // This checks the same application user as the caption, so the click handler
                // matches the tablet markup.
                if (m_App.User.CanViewTabletUI)
                {
                    // ClientID is read before the panel is added to the container.
                    m_pnlCaption.Attributes.Add("onclick", "return onHoverMenuSubTabPanelClick(event," + DornenoGlobal.JSEncodeQuoted(m_pnlCaption.ClientID) + ");");
                }

                // The caption is added before the sub-tab panel and the extender that point at it.
                container.Controls.Add(m_pnlCaption);

                AddSubTabs(container);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        /// <summary>
        /// The tablet UI gets a plain label and the desktop UI gets a hyperlink with the tab's
        /// access key. Either one shows the upper-cased caption plus a trailing space. A tab with
        /// related items also gets a paperclip image, and the panel class then becomes "tabcaption
        /// tabpaperclip".
        /// </summary>
        private void AddTabPanelControlsToTab(DornenoTabPanel dtp)
        {
            if (this.m_App.User.CanViewTabletUI)
            {
                Label lbl = new Label();
                lbl.Text = DornenoGlobal.HtmlEncode(dtp.Caption.ToUpper() + " ");

                m_pnlCaption.Attributes.Add("class", "tabcaption");
                m_pnlCaption.Controls.Add(lbl);
            }
            else
            {
                HyperLink hl = new HyperLink();
                hl.NavigateUrl = "#";
                hl.CssClass = "ajax__tab_tab";

                hl.Style[HtmlTextWriterStyle.BackgroundImage] = "images/spacer4x4.gif";
                hl.Style[HtmlTextWriterStyle.Padding] = "0px";

                hl.Text = DornenoGlobal.HtmlEncode(dtp.Caption.ToUpper() + " ");

                CommonShared.SetAccessKey(hl, hl.Text, dtp.AccessKey);

                m_pnlCaption.Controls.Add(hl);
            }

            if (dtp.RelItemCount > 0)
            {
                HtmlImage imgPaperClip = new HtmlImage();
                imgPaperClip.ID = "imgPaperClip";

                imgPaperClip.Attributes.Add("class", "tabpaperclip");
                imgPaperClip.Attributes.Add("src", m_App.User.CanViewTabletUI ? "images/editform/paprclp18w.png" : "images/editform/paprclpw.gif");

                m_pnlCaption.Attributes["class"] = "tabcaption tabpaperclip";

                m_pnlCaption.Controls.Add(imgPaperClip);
            }
        }

        private void AddSubTabs(Control container)
        {
            try
            {
                // A single sub-tab needs no popup, so nothing is added.
                if (m_lstSubTabs.Count > 1)
                {
                    //------------------------------------------------------------
                    //	Create the panel for subtabs
                    //------------------------------------------------------------
                    Panel pnlSubTabs = new Panel();

                    pnlSubTabs.ID = "pnlSubTabs" + m_dtp.RelItemType;

                    pnlSubTabs.Attributes.Add("aria-label", pnlSubTabs.ID);

                    pnlSubTabs.CssClass = "subtabpanel";

                    HtmlTable ht = new HtmlTable();
                    ht.Attributes.Add("aria-label", "tblEditFormSubTabs");

                    for (int i = 0; i < m_lstSubTabs.Count; i++)
                    {
                        var shouldBeDuplicatable = false;
                        // A tab is flagged when an adjacent tab has the same related item type,
                        // ignoring case. Types [DOC, DOC, MEMO] give true, true, false. Only
                        // neighbours are compared, so tabs of one type must be listed together.
                        if (i < m_lstSubTabs.Count - 1 && string.Compare(m_lstSubTabs[i + 1].RelItemType, m_lstSubTabs[i].RelItemType, true) == 0)
                        {
                            shouldBeDuplicatable = true;
                        }
                        else if (i > 0 && string.Compare(m_lstSubTabs[i - 1].RelItemType, m_lstSubTabs[i].RelItemType, true) == 0)
                        {
                            shouldBeDuplicatable = true;
                        }

                        // The default sub-tab is the one whose ID equals its main tab's ID, and it
                        // is underlined. The access keys start at "2", so 8 tabs use "2" to "9".
                        AddSubTabToPanel(
                            m_lstSubTabs[i],
                            ht,
                           string.Compare(m_lstSubTabs[i].ID, m_lstSubTabs[i].MainTab.ID, true) == 0,
                            shouldBeDuplicatable,
                            (i + 2).ToString()
                        );
                    }

                    pnlSubTabs.Controls.Add(ht);

                    container.Controls.Add(pnlSubTabs);

                    //------------------------------------------------------------
                    //	Create the hovermenu extender for the subtabs panel
                    //------------------------------------------------------------
                    HoverMenuExtender hme = new HoverMenuExtender();
                    // The popup opens below the caption, shifted 7 pixels left and 3 pixels down.
                    hme.TargetControlID = m_pnlCaption.ID;
                    hme.PopupControlID = pnlSubTabs.ID;
                    hme.PopupPosition = HoverMenuPopupPosition.Bottom;
                    hme.OffsetX = -7;
                    hme.OffsetY = 3;

                    container.Controls.Add(hme);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        private void AddSubTabToPanel(DornenoTabPanel tp,
            HtmlTable ht,
            bool bDefaultSubTab,
            bool bShowRelType,
            string sAccessKey)   // allow max 8 tabs
        {
            try
            {
                HtmlTableRow hr = new HtmlTableRow();
                HtmlTableCell hc = new HtmlTableCell();

                LinkButton lb = new LinkButton();
                // The ID is "a" plus the relation type, except that a MEMO tab with no relation
                // type gets "aMEMO".
                if (string.Compare(tp.RelItemType, "MEMO", true) == 0 &&
                    tp.RelType.Length == 0)
                {
                    lb.ID = "a" + tp.RelItemType;
                }
                else
                {
                    lb.ID = "a" + tp.RelType;
                }

                string sRelTypeSuffix = "SINGULAR";
                // For a relation to the same item type that is not duplicated, "|1" or "|0" is
                // appended to show the parent side. A non-parent tab then uses the "SOURCE" string
                // form instead of "SINGULAR".
                if (m_di != null && string.Compare(tp.RelItemType, m_di.ItemType, true) == 0 &&
                    !DornenoGlobal.ItemRelShouldBeDuplicated(tp.RelType))
                {
                    lb.ID += "|" + ((tp.IsParent ? "1" : "0"));
                }

                if (m_di != null && string.Compare(tp.RelItemType, m_di.ItemType, true) == 0 &&
                    !DornenoGlobal.ItemRelShouldBeDuplicated(tp.RelType) &&
                    !tp.IsParent)
                {
                    sRelTypeSuffix = "SOURCE";
                }

                // Notes count when the MEMO tab has related items or the item itself has notes.
                bool bHasNotes = (string.Compare(tp.RelItemType, "MEMO", true) == 0 &&
                                    (tp.RelItemCount > 0 || (m_di != null && m_di.ItemNotes.Count > 0)));

                string sCss = tp.RelItemCount > 0 || bHasNotes ? "subtabpanel" : "subtabpanelWithoutLink";

                lb.CssClass = sCss;

                lb.OnClientClick = string.Format("javascript: return onSubTabClick(this,{0});", DornenoGlobal.JSEncodeQuoted(tp.RelItemType));

                var script = m_App.Config.GetTrackEventScript("EditFormTabClick", tp.RelItemType);
                if (script.Length > 0)
                {
                    // A non-empty tracking script is placed before the click handler. This drops
                    // the script's first character and the handler's 11-character "javascript:"
                    // prefix, so the tracking runs before the return.
                    lb.OnClientClick = "javascript:" + script.Substring(1) + lb.OnClientClick.Substring(11);
                }

                hc.Attributes.Add("class", sCss);

                string sRelType = tp.RelType;
                string sTabDescr = string.Empty;
                // E-mail items look up DOCCOPY strings for a DOCUMENTMAIL relation.
                if (string.Compare(sRelType, "DOCUMENTMAIL", true) == 0 &&
                    m_di != null && m_di.IsEmailItem)
                {
                    sRelType = "DOCCOPY";
                }

                // Under "tabOTHER", the text is the related-tab description, then the plural
                // item-type name, with the relation type in parentheses for flagged duplicates.
                // Other tabs use the relation-type string, and any tab whose text is still empty
                // falls back to its caption.
                if (string.Compare(m_dtp.ID, "tabOTHER", true) == 0)
                {
                    sTabDescr = CommonShared.GetRelatedTabDescription(
                        sRelType,
                        tp.MainItemType,
                        sTabDescr).ToUpper();

                    if (sTabDescr.Length == 0)
                    {
                        sTabDescr = m_App.GetDornenoStringFromTable("ITEMTYPE", tp.RelItemType, "PLURAL").ToUpper();
                    }

                    if (bShowRelType)
                    {
                        sTabDescr += " (" + DornenoGlobal.FirstUpper(m_App.GetDornenoStringFromTable("RELTYPE", sRelType, sRelTypeSuffix)) + ")";
                    }
                }
                else
                {
                    sTabDescr = m_App.GetDornenoStringFromTable("RELTYPE", sRelType, sRelTypeSuffix).ToUpper();
                }

                if (sTabDescr.Length == 0)
                {
                    sTabDescr = tp.Caption.ToUpper();
                }

                // "&" is removed before FirstUpper is applied.
                sTabDescr = DornenoGlobal.FirstUpper(sTabDescr.Replace("&", ""));

                // The caption is written back into the sub-tab so other code can read it.
                tp.SubTabCaption = sTabDescr;
                lb.Font.Underline = bDefaultSubTab;

                lb.Text = DornenoGlobal.HtmlEncode(sTabDescr);

                // Tabs get access keys only when there are fewer than 9 of them, since keys start
                // at "2" and stop at "9".
                if (m_lstSubTabs != null && m_lstSubTabs.Count < 9) //Do not display access key for 9 or more tabs
                {
                    CommonShared.SetAccessKey(lb, lb.Text, sAccessKey);
                }

                //For 'notes' tab, then show only paperclip image instead of count of items
                hc.Controls.Add(lb);

                // The notes tab gets a paperclip image. Any other tab with items has its count
                // appended after a non-breaking space, such as "Documents [3]".
                if (tp.RelItemCount > 0 || bHasNotes)
                {
                    if (bHasNotes)
                    {
                        HtmlImage imgPaperClip = new HtmlImage();
                        imgPaperClip.ID = "imgPaperClip";

                        imgPaperClip.Attributes.Add("class", "tabpaperclip");
                        imgPaperClip.Attributes.Add("src", "images/editform/paprclp18b.png");

                        hc.Controls.Add(imgPaperClip);
                    }
                    else
                    {
                        lb.Text = lb.Text + "\u00A0[" + DornenoGlobal.ConvertNumToStr(tp.RelItemCount) + "]";
                    }
                }

                hr.Controls.Add(hc);
                ht.Controls.Add(hr);
            }
            catch (Exception e)
            {
                // Failures are only traced, and a failed row is not added.
                System.Diagnostics.Trace.Write(e);
            }
        }
    }
}
