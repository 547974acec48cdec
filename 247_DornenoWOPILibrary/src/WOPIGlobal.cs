/*
 * Builds a readable breadcrumb for a blob from its item tree path, turning each path id into a
 * localized book name, a container title or the MARK value of the document's case folder.
 * GetBreadcrumbPath first refreshes the user's language from the stored LANGUAGE user variable, so
 * the plural names it looks up come out in that language. It then asks GetItemCaseKey for the
 * document's exclusive parent folder, which supplies the title for path ids that are not
 * containers. Both methods trace any exception and return null instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.WOPI.Library
{
    public class WOPIGlobal
    {
        /// <summary>
        /// A tree path id equal to this key (compared case-insensitively) is the root and is left
        /// out of the breadcrumb.
        /// </summary>
        private const string ROOTBOOKKEY = "ONDERHOUDMENU";

        private static readonly DateTime m_dtEpochZero = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        ///  example: Aanbodsmenu \Technische zaken\TZ-Menu\1 Handelingen - Databank\Verkoop opstallen - Verzoek koop (test)\Beschrijving
        /// </summary>
        public static string GetBreadcrumbPath(IGaltaNiaBlob dib, string sSeparator = "\\")
        {
            try
            {
                // A null blob or any exception gives null; a blob whose path yields no titles
                // gives an empty string instead.
                if (dib != null)
                {
                    App app = dib.Application;
                    if (string.IsNullOrEmpty(app.User.UserName) == false)
                    {
                        // The language must be set before the GetDornenoString lookups below,
                        // which pass app.User.Language; an unnamed user keeps the language already
                        // set.
                        app.User.Language = app.User.GetUserVar(app.User.UserName, "LANGUAGE", app.Config.DefaultLanguage);
                    }

                    StringBuilder sbResult = new StringBuilder();
                    string sCaseKey;
                    IGaltaNiaFolder idifCaseItem;
                    // Only the out folder is used here: it supplies the title for path ids that do
                    // not resolve to a container.
                    GetItemCaseKey(dib, out idifCaseItem, out sCaseKey);

                    // The tree path is a '|'-joined list of ids from the root down. For example,
                    // "ONDERHOUDMENU|X|Y" gives the titles of X and Y joined by the separator.
                    string[] asTreePath = app.Item.GetTreePath(dib.ItemKey).Split('|');
                    foreach (string sId in asTreePath)
                    {
                        if (string.Compare(sId, ROOTBOOKKEY, true) != 0)
                        {
                            if (sId.StartsWith("PERSONAL_") == false)
                            {
                                string sTitle = string.Empty;
                                // The id is wrapped in '|' so that only a whole entry of the
                                // pipe-delimited FileMainItemTypes list matches, not part of a
                                // longer id.
                                if (app.FileMainItemTypes.Contains("|" + sId + "|") || sId == "FOLDER")
                                {
                                    sTitle = app.GetDornenoString(sId, app.User.Language, "PLURAL");
                                    // With no localized plural, the book name is used with its
                                    // first letter uppercased.
                                    if (sTitle.Length == 0)
                                    {
                                        sTitle = DornenoGlobal.FirstUpper(app.Item.BookName(sId));
                                    }
                                }
                                else
                                {
                                    IGaltaNia idi = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sId, app);
                                    if (idi is IGaltaNiaContainer)
                                    {
                                        if (string.Compare(sId, "PERSONALBOOKS", true) == 0)
                                        {
                                            app.User.PersonalBookKey();
                                        }
                                        sTitle = ((IGaltaNiaContainer)idi).Title;
                                    }
                                    else if (idifCaseItem != null)
                                    {
                                        sTitle = DornenoGlobal.ConvertNullAndTrim(idifCaseItem.ItemDataRow["MARK"]);
                                    }
                                }

                                if (sTitle.Length > 0 && string.IsNullOrEmpty(sSeparator) == false)
                                {
                                    sTitle = sTitle.Replace(sSeparator, string.Empty); // we don't want a separator in the dossier title
                                }

                                // Empty titles are skipped, so no doubled or leading separators
                                // appear. With "\" as separator, titles "A" and "B" give "A\B".
                                if (sTitle.Length > 0)
                                {
                                    if (sbResult.Length > 0)
                                        sbResult.Append(sSeparator);
                                    sbResult.Append(sTitle);
                                }
                            }
                        }
                    }

                    return sbResult.ToString();
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return null;
        }

        /// <summary>
        /// Returns the key to use for the item: the book key for a favorite, otherwise the item's
        /// own key. The out values are the document's exclusive parent folder and that folder's
        /// key. Both are null/empty when none applies, and also on an exception, which makes the
        /// method return null.
        /// </summary>
        private static string GetItemCaseKey(IGaltaNia di, out IGaltaNiaFolder oExclusiveParentFolderItem, out string sCaseKey)
        {
            oExclusiveParentFolderItem = null;
            sCaseKey = string.Empty;

            try
            {
                string sItemKey = di.ItemKey;
                if (di is IGaltaNiaFavorite)
                {
                    sItemKey = ((IGaltaNiaFavorite)di).BookKey;
                    // A favorite is replaced by the container it points at, and is never a
                    // document, so no case folder is set for it.
                    di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, di.Application, "CONTAINER");
                }
                else if (di is IGaltaNiaDocument)
                {
                    oExclusiveParentFolderItem = ((IGaltaNiaDocument)di).ExclusiveParentFolderItem;
                }

                if (oExclusiveParentFolderItem != null)
                {
                    sCaseKey = oExclusiveParentFolderItem.ItemKey;
                }

                return sItemKey;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return null;
        }
    }
}
