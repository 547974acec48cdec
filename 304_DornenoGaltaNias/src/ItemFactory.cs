/*
 * Builds item objects from a type code. CreateObject takes the first argument as the code,
 * GetItemInstance maps that code to a concrete OGaltaNia class, and the remaining arguments are
 * handed to that object's Init through reflection. A workflow step that turns out to be a
 * decision-making step is swapped for a DecisionMakingWFLinkInstance and initialised again with
 * the same arguments. Exceptions are caught and written to the trace. A failed lookup or a failed
 * first Init makes CreateObject return null instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Reflection;

using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// This is the default IGaltaNiaFactory as defined by the dorneno.net framework. 
    /// Dorneno.Net dynamically loads this class to create IGaltaNias.
    /// </summary>
    public class ItemFactory : IDornenoObjectFactory
    {
        /// <summary>
        /// dynamically creates an IGaltaNiaXxxx
        /// </summary>
        /// <param name="oInitArgs">an array of objects as passed to the IGaltaNiaFactory client constructor</param>
        public object CreateObject(params object[] oInitArgs)
        {
            try
            {
                // Without arguments the code stays empty, which GetItemInstance turns into a plain
                // OGaltaNia, and Init is never called.
                string sType = String.Empty;
                IGaltaNia it;

                if (oInitArgs != null && oInitArgs.Length > 0)
                {
                    // The cast throws for a first argument that is not a string, and the catch
                    // below then returns null.
                    sType = (string)oInitArgs[0];
                    // The type code is removed from the argument list. For example ("DOCUMENT",
                    // key, app) becomes ("DOCUMENT", [key, app]). A single argument leaves an
                    // empty array, so the Init block below is skipped.
                    object[] initArgs = new object[oInitArgs.Length - 1];
                    Array.Copy(oInitArgs, 1, initArgs, 0, oInitArgs.Length - 1);
                    oInitArgs = initArgs;
                }
                it = GetItemInstance(sType);
                // GetItemInstance may return null. InitialiseItem then fails on the null item and
                // gives false, so CreateObject returns null.
                if (oInitArgs != null && oInitArgs.Length > 0)
                {
                    if (!InitialiseItem(it, oInitArgs))
                    {
                        return null;
                    }
                    // The check runs only after the first Init, on the loaded item. The
                    // replacement gets the same trimmed arguments, and because its Init result is
                    // not checked it is returned whether that Init succeeds or not.
                    if (DecisionMakingWFLinkInstance.IsDecisionMakingStep(it)) // the step's kind is in its row (ITEMTYPE_KEY2)
                        InitialiseItem(it = new DecisionMakingWFLinkInstance(), oInitArgs);
                }
                return it;
            }
            catch (Exception e)
            {
                // Covers the cast and the array copy. Exceptions from GetItemInstance and
                // InitialiseItem are caught inside those methods instead.
                Trace.Write(e);
            }
            return null;
        }

        /// <summary>
        /// Init is resolved by reflection at runtime, so the argument count and types must match an
        /// Init overload. A mismatch is logged and gives false, and CreateObject then returns
        /// null.
        /// </summary>
        internal bool InitialiseItem(IGaltaNia it, object[] oInitArgs)
        {
            try
            {
                // An exception thrown inside Init reaches the catch below wrapped by reflection.
                // Either way it only shows up in the trace as a false result.
                it.GetType().InvokeMember("Init", BindingFlags.InvokeMethod, null, it, oInitArgs);
                return true;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// returns an instance of an IGaltaNiaXxxx
        /// </summary>
        /// <param name="sType">typeCode, like Document, Address, Folder, etc.</param>
        /// <returns>an instance of an IGaltaNiaXxxx</returns>
        protected virtual IGaltaNia GetItemInstance(string sType)
        {
            IGaltaNia it = null;
            try
            {
                // An interface name is reduced to its type code, for example "IGaltaNiaDocument"
                // becomes "DOCUMENT". Other names are matched as given, and the match is
                // case-sensitive, so "document" falls to the default item.
                if (sType.StartsWith("IGaltaNia"))
                {
                    // Only interface names are upper-cased. For example "IGaltaNiaRecentItem"
                    // becomes "RECENTITEM" and matches the case below.
                    sType = sType.Replace("IGaltaNia", "").ToUpper();
                }
                // A null type throws at StartsWith, which makes the method return null. Unknown
                // types get a plain OGaltaNia.
                switch (sType)
                {
                    case "DOCUMENT":
                        it = new OGaltaNiaDocument();
                        break;
                    case "ADDRESS":
                        it = new OGaltaNiaAddress();
                        break;
                    case "FOLDER":
                        it = new OGaltaNiaFolder();
                        break;
                    case "CONTAINER":
                        it = new OGaltaNiaContainer();
                        break;
                    case "RECENTCONTAINER":
                        it = new OGaltaNiaRecentContainer();
                        break;
                    case "RECENTITEM":
                        it = new OGaltaNiaRecentItem();
                        break;
                    case "SCAN":
                        it = new OGaltaNiaScan();
                        break;
                    case "BLOBPART":
                        it = new OGaltaNiaBlobPart();
                        break;
                    case "CONTACT":
                        it = new OGaltaNiaContact();
                        break;
                    // Two codes share one class here. The same holds for FAVORITE/FAVORITES,
                    // ITEMREL_EXTENSION/RELEXTENSION, REPORT/RPT and DECISION/CDECISION.
                    case "USER":
                    case "USRINFO":
                        it = new OGaltaNiaUser();
                        break;
                    case "BLOB":
                        it = new OGaltaNiaBlob();
                        break;
                    case "ACTIVITY":
                        it = new OGaltaNiaActivity();
                        break;
                    // USRROLE and the USERROLE case further down both create an OGaltaNiaUserRole.
                    case "USRROLE":
                        it = new OGaltaNiaUserRole();
                        break;
                    case "TEMPLATEBLOCK":
                        it = new OGaltaNiaTemplateBlock();
                        break;
                    case "FAVORITE":
                    case "FAVORITES":
                        it = new OGaltaNiaFavorite();
                        break;
                    case "LBCATALOG":
                        it = new OGaltaNiaLBcatalog();
                        break;
                    case "CHECKLIST":
                        it = new OGaltaNiaChecklist();
                        break;
                    case "CHECK":
                        it = new OGaltaNiaCheck();
                        break;
                    case "ITEMREL_EXTENSION":
                    case "RELEXTENSION":
                        it = new OGaltaNiaRelExtension();
                        break;
                    case "DESTRUCTIONLIST":
                        it = new OGaltaNiaDestructionList();
                        break;
                    case "TABLE":
                        it = new OGaltaNiaTable();
                        break;
                    case "SELECTION":
                        it = new OGaltaNiaSelection();
                        break;
                    case "TEMPLATE":
                        it = new OGaltaNiaTemplate();
                        break;
                    case "ADMINLEVEL":
                        it = new OGaltaNiaAdminLevel();
                        break;
                    case "ADMINCONTAINER":
                        it = new OGaltaNiaAdminContainer();
                        break;
                    case "USERROLE":
                        it = new OGaltaNiaUserRole();
                        break;
                    case "MAILBOX":
                        it = new Dorneno.GaltaNia.OGaltaNiaMailBox();
                        break;
                    case "REPORT":
                    case "RPT":
                        it = new OGaltaNiaRpt();
                        break;
                    case "ACTION":
                        it = new OGaltaNiaAction();
                        break;
                    case "HTMLTEMPLATE":
                        it = new OGaltaNiaHtmlTemplate();
                        break;
                    case "MANAGEMENTREPORTQUERY":
                        it = new OGaltaNiaManagementReportQuery();
                        break;
                    case "ADMINDATA":
                        it = new OGaltaNiaAdminData();
                        break;
                    case "FOLDERTAB":
                        it = new OGaltaNiaFolderTab();
                        break;
                    case "BOOKDATA":
                        it = new OGaltaNiaBookData();
                        break;
                    case "ROLE":
                        it = new OGaltaNiaRole();
                        break;
                    case "CASERELATION":
                        it = new OGaltaNiaCaseRelation();
                        break;
                    case "QRSPLITTERPAGE":
                        it = new OGaltaNiaQrSplitterPage();
                        break;
                    case "DECISION":
                    case "CDECISION":
                        it = new OGaltaNiaDecision();
                        break;
                    case "GEOMAPLAYER":
                        it = new OGaltaNiaGeoMapLayer();
                        break;
                    case "DECISIONCHAPTER":
                        it = new OGaltaNiaDecisionChapter();
                        break;
                    case "APPROVALROUTE":
                        it = new OGaltaNiaApprovalRoute();
                        break;
                    case "VALIDATIONSET":
                        it = new OGaltaNiaValidationSet();
                        break;
                    case "RULE":
                        it = new OGaltaNiaRule();
                        break;
                    case "CUSTOMFUNCTION":
                        it = new OGaltaNiaCustomFunction();
                        break;
                    case "WORKFLOW":
                        it = new OGaltaNiaWorkFlow();
                        break;
                    case "WORKFLOWINSTANCE":
                        it = new OGaltaNiaWFInstance();
                        break;
                    case "WORKFLOWLINKINSTANCE":
                        it = new OGaltaNiaWFLinkInstance();
                        break;
                    case "WORKFLOWLINK":
                        it = new OGaltaNiaWFLink();
                        break;
                    // Any code not listed, including an empty one, yields the base class rather
                    // than null. A misspelled code therefore still produces an item.
                    default:
                        it = new OGaltaNia();
                        break;
                }
            }
            catch (Exception e)
            {
                // Only reached for a null type. The method then returns null, and the caller's
                // Init step fails on it.
                Trace.Write(e);
            }

            return it;
        }

    }
}
