/*
 * Server methods that a map page calls from script; each one returns a string of JavaScript for
 * the browser to run, or a message beginning with "ERROR: ". The refresh method rebuilds the map
 * from the report's overview XML through GetGMap and turns it into a full redraw script with
 * GMapUpdateScript. The on-change method reacts to one changed form element, and it can call
 * itself to cascade into dependent controls. It builds its snippets with GMapUpdateSelectList,
 * GMapUpdateTextField and GMapCheckField. It reads the static GMapScript.FirstNonFixedProfileIdx
 * and FirstNonFixedProfileKey right after calling ListItemProfiles.
 */
namespace Dorneno.TorraDex.WebServices
{
    extern alias DornenoMath;
    using System;
    using System.Text;
    using System.Web;
    using System.Web.Script.Services;
    using System.Web.Services;
    using Dorneno.DornenoApp;
    using DornenoMath::Dorneno.Math;
    using Dorneno.EvdaBex;
    using Dorneno.SydaFen;

    /// <summary>
    /// ScriptService lets these web methods be called from client-side script as well as through
    /// SOAP.
    /// </summary>
    [WebService(Namespace = "http://www.dorneno.nl/webservices")]
    [ScriptService]
    public class DornenoGMapServices : SydaFenWebService
    {
        [WebMethod]
        public string WebSvcApplyGMapConfig(string sRptID, string sFields, string sValues, string sListSeparator, bool bNeedsMapUpdate)
        {
            // Ignores every argument and returns an empty string, so a caller receives no script
            // to run.
            return String.Empty;
        }

        // =================================================================

        [WebMethod]
        public string WebSvcRefreshGMapData(string sRptID)
        {
            try
            {
                // A null map means the overview XML produced no heading for this report id.
                DornenoGMap gmap = GetGMap(sRptID, null);
                if (gmap == null)
                {
                    return "ERROR: WebSvcRefreshGMapData: failed to retrieve GMap data";
                }

                // When the refresh reports true, a new map object is built so the script uses the
                // refreshed points; otherwise the first object is reused.
                if (gmap.RefreshOverviewXmlData())
                {
                    gmap = GetGMap(sRptID, null);
                }

                return GMapUpdateScript(sRptID, gmap);
            }
            catch (Exception ex)
            {
                // Failures come back as text rather than as a fault, so the page must check for
                // the "ERROR: " prefix itself.
                return "ERROR: " + ex.Message;
            }
        }

        // =================================================================

        [WebMethod]
        public string WebSvcGMapOnChange(string sRptID, string sElementID, string sElementValue, string sUserLanguage, string sFields, string sValues, string sListSeparator)
        {
            try
            {
                // The changed element's id picks the update. Unknown ids, and cases whose checks
                // fail, fall through to the empty string at the end.
                switch (sElementID)
                {
                    case "e_ItemType":
                        {
                            // A negative index means the item type is unknown, so nothing is sent
                            // back.
                            if (DornenoGlobal.ItemTypeIndex(sElementValue) >= 0)
                            {
                                string sProfiles = GMapScript.ListItemProfiles(sElementValue, sUserLanguage);
                                // The list is refilled and its selection is moved to
                                // FirstNonFixedProfileIdx, read right after ListItemProfiles.
                                string sUpdate = GMapUpdateSelectList("e_ItemProfile", sProfiles, GMapScript.FirstNonFixedProfileIdx);

                                if (GMapScript.FirstNonFixedProfileKey.Length > 0)
                                {
                                    // This cascades the new profile into the category and value
                                    // field lists. The empty field and value lists and the "~"
                                    // separator do no harm, because the e_ItemProfile case never
                                    // reads them.
                                    sUpdate += WebSvcGMapOnChange(sRptID, "e_ItemProfile", GMapScript.FirstNonFixedProfileKey, sUserLanguage, string.Empty, string.Empty, "~");
                                }

                                return sUpdate;
                            }
                        }
                        break;

                    case "e_ItemProfile":
                        if (!String.IsNullOrEmpty(sElementValue))
                        {
                            string sItemFields = GMapScript.ListItemFields(sElementValue, sUserLanguage);
                            string sNoCatField = DornenoApplication.LoadString("GMAPOPT_NOCATFIELD", sUserLanguage);

                            // Each list entry is split at its first '='. The leading entries here
                            // have nothing before the '=', so the category list starts with the
                            // no-category text and the value list starts with a blank entry.
                            // Passing -1 keeps the current selections.
                            return GMapUpdateSelectList("e_CatField", "=" + sNoCatField + "|" + sItemFields, -1) +
                                   GMapUpdateSelectList("e_ValueField", "=|" + sItemFields, -1);
                        }
                        break;

                    case "e_CatField":
                        // Any exception in this case, for example a value list shorter than the
                        // field list, is swallowed and the method returns an empty string.
                        try
                        {
                            if (!String.IsNullOrEmpty(sElementValue))
                            {
                                // sFields and sValues are parallel lists split on any character of
                                // sListSeparator. With fields "ItemProfile~CatField", values
                                // "P1~Town" and separator "~", the index of "ItemProfile" is 0, so
                                // sProfile is "P1".
                                string[] arrFields = sFields.Split(sListSeparator.ToCharArray());
                                string[] arrValues = sValues.Split(sListSeparator.ToCharArray());

                                int iIdx = Array.IndexOf(arrFields, "ItemProfile");
                                if (iIdx >= 0)
                                {
                                    string sProfile = arrValues[iIdx];
                                    if (!String.IsNullOrEmpty(sProfile))
                                    {
                                        DornenoProfile profile = new DornenoProfile(DornenoApplication, sProfile, DornenoProfile.ProfileType.ItemProfile);
                                        // The profile is loaded only when it has no fields yet.
                                        if (profile.Count == 0)
                                        {
                                            profile.Load();
                                        }

                                        DornenoField field = profile.FindField(sElementValue);
                                        if (field != null)
                                        {
                                            StringBuilder html = new StringBuilder();

                                            // A separate map object is created only to look up the
                                            // category table values for this report and field.
                                            string sMarkCategories = (new DornenoGMap(this.DornenoApplication)).GetMarkCategoryTableValues(sRptID, field.Field, sUserLanguage);
                                            html.Append(GMapUpdateTextField("e_TableValues", sMarkCategories));

                                            string sMarkCategoryTable = field.TableKey;
                                            // A table key that names no existing item is cleared,
                                            // so e_CatTable is left blank.
                                            if ((sMarkCategoryTable.Length > 0) && !DornenoApplication.Item.ItemExists(sMarkCategoryTable))
                                            {
                                                sMarkCategoryTable = String.Empty;
                                            }
                                            html.Append(GMapUpdateTextField("e_CatTable", sMarkCategoryTable));

                                            bool bCategoryTable = (sMarkCategoryTable.Length > 0);
                                            bool bTableValues = (sMarkCategories.Length > 0);

                                            // A radio button is set only when exactly one source
                                            // is available; when there are both or neither, the
                                            // radios are left as they are.
                                            if (bCategoryTable && !bTableValues)
                                            {
                                                html.Append(GMapCheckField("rb_CatTable", true));
                                            }
                                            else if (bTableValues && !bCategoryTable)
                                            {
                                                html.Append(GMapCheckField("rb_TableValues", true));
                                            }

                                            return html.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        { }
                        break;

                    case "e_CatTable":
                        // The typed table name is used directly, with no check that the item
                        // exists.
                        return GMapUpdateTextField("e_TableValues", GMapScript.GetMarkCategoryTableValues(sElementValue, sUserLanguage));

                    case "e_ValueField":
                        if (!String.IsNullOrEmpty(sElementValue))
                        {
                            // The field name is translated before it is put into the expression.
                            sElementValue = DornenoGlobal.TranslateItemField(sElementValue);

                            string[] arrFields = sFields.Split(sListSeparator.ToCharArray());
                            string[] arrValues = sValues.Split(sListSeparator.ToCharArray());

                            int iIdx = Array.IndexOf(arrFields, "ValueExpr");
                            if (iIdx >= 0)
                            {
                                string sExpr = arrValues[iIdx];
                                // Only an existing expression that starts with "=" is examined. If
                                // MathParser rejects the remaining text, for example "A *", the
                                // new field is appended after it ("=A * B"); otherwise the field
                                // replaces the old expression.
                                if (sExpr.StartsWith("="))
                                {
                                    sExpr = sExpr.Substring(1);

                                    MathParser mathParser = new MathParser();
                                    if (!mathParser.StoreExpression(sExpr))
                                    {
                                        sElementValue = sExpr + " " + sElementValue;
                                    }
                                }
                            }

                            // The result always starts with "=", marking the field as an
                            // expression.
                            return GMapUpdateTextField("e_ValueExpr", "=" + sElementValue);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                return "ERROR: " + e.Message;
            }

            return string.Empty;
        }

        // =================================================================

        private DornenoGMap GetGMap(string sRptID, string sUserLang)
        {
            // Language is set only when a non-null value is given. Both callers pass null, so the
            // map keeps its own default.
            DornenoGMap gmap = new DornenoGMap(DornenoApplication);
            if (sUserLang != null)
            {
                gmap.Language = sUserLang;
            }
            string sHeading;
            // The heading output is the only success signal: an empty or null heading makes this
            // return null, whatever points were added.
            gmap.AddPointsFromOverviewXml(sRptID, string.Empty, string.Empty, out sHeading);

            if (!String.IsNullOrEmpty(sHeading))
            {
                return gmap;
            }

            return null;
        }

        // =================================================================

        private string GMapUpdateScript(string sRptID, DornenoGMap gmap)
        {
            // The script loads controls first, then defines each block as a window function and
            // calls it at once, so the page can call it again later.
            StringBuilder sJs = new StringBuilder();

            GMapScript gmapScript = new GMapScript(gmap, System.Web.HttpContext.Current);
            // The style is set before any script property is read, so every block is built with
            // external links.
            gmapScript.MapStyle = GMapScript.GMapStyle.ExternalLinks;

            // ----------------------------

            sJs.Append(gmapScript.LoadControls);

            // ----------------------------

            sJs.Append("window.CreateIcons = function () {\r\n");
            sJs.Append(gmapScript.CreateIcons);
            sJs.Append("}\r\nwindow.CreateIcons();\r\n");

            // ----------------------------

            sJs.Append("window.ScaleMap = function () {\r\n");
            sJs.Append(gmapScript.ScaleMap);
            sJs.Append("}\r\nwindow.ScaleMap();\r\n");

            // ----------------------------

            sJs.Append("window.LoadPoints = function () {\r\n");
            sJs.Append(gmapScript.LoadPoints);
            sJs.Append("}\r\nwindow.LoadPoints();\r\n");

            // Title and legend are inserted as encoded literals, and each is guarded so a page
            // without that element does nothing.
            sJs.Append("var oTitle = document.getElementById('lblTitle');\r\nif (oTitle) oTitle.innerText=" + DornenoGlobal.JSEncodeQuoted(gmap.Title) + ";\r\n" +
                       "var oLegend = document.getElementById('pnlLegend');\r\nif (oLegend) oLegend.innerHTML = " + DornenoGlobal.JSEncodeQuoted(gmapScript.LegendHtml) + ";\r\n");

            return sJs.ToString();
        }

        // =================================================================

        // upgrade existing select list with new contents --> the script will only update a select list if its contents have been changed. Else do nothing.
        // sNewList:     "displayed value 1=stored value A|displayed value 2=stored value B|displayed value 3=stored_value_c"
        // iForceSelIdx: if -1 then update list and don't change selection (use current selection of select list)
        //               if >=0 then select the list item with this index after update
        private string GMapUpdateSelectList(string sElementID, string sNewList, int iForceSelIndex)
        {
            // Both outputs are pipe-joined lists in the same order. Entries without '=' are
            // skipped.
            StringBuilder sbVisibleOptions = new StringBuilder();
            StringBuilder sbOptionValues = new StringBuilder();

            string[] arrOptions = sNewList.Split('|');
            for (int i = 0; i < arrOptions.Length; i++)
            {
                string sOption = arrOptions[i];
                int iSep = sOption.IndexOf('=');
                if (iSep >= 0)
                {
                    // proces this option    
                    string sVisibleLabel = DornenoGlobal.JSEncode(sOption.Substring(iSep + 1));
                    // The text before the first '=' goes to sbVisibleOptions and the text after it
                    // goes to sbOptionValues. With "=(none)|T=Town", the first list becomes "|T"
                    // and the second "(none)|Town".
                    string sValue = DornenoGlobal.JSEncode(sOption.Substring(0, iSep));

                    if (i > 0)
                    {
                        sbVisibleOptions.Append("|");
                        sbOptionValues.Append("|");
                    }

                    sbVisibleOptions.Append(sValue);
                    sbOptionValues.Append(sVisibleLabel);
                }
            }

            // The two lists are placed in single quotes as they are, with escaping left to
            // JSEncode, and the selection index goes in as a plain number.
            return "SetNewSelectList(" + DornenoGlobal.JSEncodeQuoted(sElementID) + ",'" + sbVisibleOptions.ToString() + "','" + sbOptionValues.ToString() + "'," + iForceSelIndex.ToString() + ");" + Environment.NewLine;
        }

        // =================================================================

        private string GMapUpdateTextField(string sElementID, string sNewValue)
        {
            // The variable name comes from the id, so "e_TableValues" becomes "oTableValues".
            // Because these snippets are concatenated into one script, a repeated var for the same
            // name is still valid JavaScript. The if-guard skips elements the page lacks.
            string sVarName = "o" + sElementID.Replace("e_", String.Empty);
            return "var " + sVarName + " = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(sElementID) + ");\r\n" +
                   "if (" + sVarName + ") " + sVarName + ".value = " + DornenoGlobal.JSEncodeFormValue(sNewValue) + ";\r\n";
        }

        // =================================================================

        private string GMapCheckField(string sElementID, bool bCheck)
        {
            // Ids without "e_" keep their full name, so "rb_CatTable" becomes "orb_CatTable".
            string sVarName = "o" + sElementID.Replace("e_", String.Empty);
            return "var " + sVarName + " = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(sElementID) + ");\r\n" +
                   "if (" + sVarName + ") " + sVarName + ".checked = " + (bCheck ? "true" : "false") + ";\r\n";
        }

    }
}
