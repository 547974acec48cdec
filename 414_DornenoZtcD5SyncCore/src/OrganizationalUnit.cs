/*
 * Pulls organizational units as XML from the remote service and inserts or updates them in the
 * ORGANIZATIONALUNIT table. For each unit written with a resolved secretary profile, it then loads
 * that unit's chapters into global config memos and passes the unit's approval routes to
 * ApprovalRoute. After all units, every DecisionMakingRoleType whose table exists is fetched and
 * upserted row by row. All database and config work goes through the App given to the constructor,
 * and LoadOrganizationalUnitsAndRelatedEntities is the only entry point that drives the private
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Ztc.D5SyncCore.WebServices.ZtcService;
using System.Diagnostics;
using static System.Diagnostics.Trace;
using VelviVia.Mapping;
using ZtcService = Dorneno.Ztc.D5SyncCore.WebServices.ZtcService;
using Db = Dorneno.DornenoApp.Db;
namespace Dorneno.Ztc.D5SyncCore
{
    public class OrganizationalUnit
    {
        /// <summary>
        /// Source of DataConn for all SQL and Config for global variables and memos; kept for the
        /// life of the instance.
        /// </summary>
        private App m_App;
        
        public OrganizationalUnit(App app)
        {
            this.m_App = app;
        }

        /// <summary>
        /// Does nothing, not even the role sync, when the service returns an empty string. An XML
        /// reply with no unit nodes still reaches SyncDecisionMakingRoles. Exceptions from parsing
        /// or from a unit upsert are not caught here and end the whole run.
        /// </summary>
        internal void LoadOrganizationalUnitsAndRelatedEntities()
        {
            // Starts true and is only turned off by the column check, then passed to every upsert
            // so the SQL never names OU_RSIN when the column is absent.
            bool bRsinColumnExists = true;
            string strOrganizationalUnits = Global.GetZtcService().GetOrganizationalUnits(Global.CustomerId, ZtcService.ZtcPublicationFormat.J6013);
            if (!string.IsNullOrEmpty(strOrganizationalUnits))
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(strOrganizationalUnits);
                XmlNodeList xnlOUs = xml.SelectNodes("/OrganizationalUnits/OrganizationalUnit");
                if ((null != xnlOUs) && (xnlOUs.Count > 0))
                {
                    string sOUId = string.Empty;
                    Guid gOURealID = Guid.Empty;
                    // The column check is made once per run, before the loop, rather than once per
                    // unit.
                    if (!m_App.DataConn.ColumnExists("OU_RSIN", "ORGANIZATIONALUNIT", "ID"))
                    {
                        bRsinColumnExists = false;
                        Trace.WriteLine("RSIN column is missing in OrganizationalUnit table, please update the database", "WARNING");
                    }
                    foreach (XmlNode xnOU in xnlOUs)
                    {
                        // If the Id attribute is not GUID text, Guid.Parse throws and the
                        // remaining units are not processed.
                        gOURealID = Guid.Parse(DornenoGlobal.GetXmlAttribute(xnOU, "Id"));
                        // The && short-circuits, so an all-zero Id skips the upsert. Chapters and
                        // approval routes are fetched only when the upsert returns true, which
                        // needs a resolved secretary profile.
                        if ((gOURealID != Guid.Empty) && InsertORUpdateOrganizationalUnit(xnOU, bRsinColumnExists))
                        {
                            UpdateDecisionChapters(gOURealID);

                            ApprovalRoute ar = new ApprovalRoute(m_App);
                            // One service call per qualifying unit, using that unit's Id.
                            ar.ProcessApprovalRoutes(Global.GetZtcService().GetApprovalRoutes(Global.CustomerId, ZtcService.ZtcPublicationFormat.J6024, gOURealID));
                        }
                    }
                }
                // Runs once, after every unit has been handled.
                SyncDecisionMakingRoles();
            }
        }

        /// <summary>
        /// Returns true only when a row was written and the secretary profile resolved to a
        /// non-empty id, so a row can be written while false is returned. Without Id, Name and Code
        /// nothing is written. Any exception is traced and rethrown to the caller's loop.
        /// </summary>
        private bool InsertORUpdateOrganizationalUnit(XmlNode xn, bool bRsinColumnExists)
        {
            bool bSuccess = false;
            try
            {

                string strSQL;
                string sOURSIN = string.Empty;
                // The Id is upper-cased before it is compared and stored, so the stored ID is
                // always in upper case.
                string sOUId = DornenoGlobal.GetAttributeValue(ref xn, "Id").ToUpper();
                string sOUName = DornenoGlobal.GetAttributeValue(ref xn, "Name");
                string sOUCode = DornenoGlobal.GetAttributeValue(ref xn, "Code");
                int nOUSequenceNo = DornenoGlobal.ConvertNullToInt32(DornenoGlobal.GetAttributeValue(ref xn, "SeqNo"));
                // Any non-empty DeletedOn marks the row deleted as "1"; the timestamp itself is
                // not stored.
                string sDeleted = DornenoGlobal.GetAttributeValue(ref xn, "DeletedOn").Length > 0 ? "1" : "0";
                string sHandlingRoleKey = string.Empty;
                string sOUSecretaryHandlingRoleId = string.Empty;
                string sOUOutcomeHandlingRoleId = string.Empty;

                if (bRsinColumnExists)
                {
                    sOURSIN = DornenoGlobal.GetAttributeValue(ref xn, "RSIN");
                    if (string.IsNullOrEmpty(sOURSIN))
                    {
                        Trace.WriteLine(string.Format("RSIN is not set for OrganizationalUnit : sOUId = '{0}', sOUName = '{1}', sOUCode = '{2}'", sOUId, sOUName, sOUCode), "WARNING");
                    }
                }
                // When the role id is present, HandlingRoleExists supplies the mapped key through
                // its out value. When the id is absent, the Guid.Empty string is written instead.
                if (!string.IsNullOrEmpty(DornenoGlobal.GetAttributeValueFromNode(xn, "SecretaryRoleId", string.Empty)))
                    MappingField.HandlingRoleExists(DornenoGlobal.GetAttributeValueFromNode(xn, "SecretaryRoleId", string.Empty), out sOUSecretaryHandlingRoleId);
                else
                    sOUSecretaryHandlingRoleId = Guid.Empty.ToString();
                if (!string.IsNullOrEmpty(DornenoGlobal.GetAttributeValueFromNode(xn, "ProcessDecisisionOutcomeRoleId", string.Empty)))
                    MappingField.HandlingRoleExists(DornenoGlobal.GetAttributeValueFromNode(xn, "ProcessDecisisionOutcomeRoleId", string.Empty), out sOUOutcomeHandlingRoleId);
                else
                    sOUOutcomeHandlingRoleId = Guid.Empty.ToString();
                // The profile lookup runs even when the attribute is empty. An empty result is
                // replaced by the Guid.Empty string, which the success check below compares
                // against.
                string sOUSecretaryProfileId = string.Empty;
                MappingField.UserProfileExists(DornenoGlobal.GetAttributeValueFromNode(xn, "SecretaryProfileId", string.Empty), out sOUSecretaryProfileId);
                if (string.IsNullOrEmpty(sOUSecretaryProfileId))
                {
                    sOUSecretaryProfileId = Guid.Empty.ToString();
                }
                // Only these three values are required; the roles, profile, RSIN and sequence may
                // be missing.
                if ((sOUId.Length > 0) && (sOUName.Length > 0) && (sOUCode.Length > 0))
                {
                    // Counts existing rows with this ID to choose between update and insert.
                    strSQL = "SELECT count(*) FROM ORGANIZATIONALUNIT WHERE " + m_App.DataConn.UpperWhenNeeded("ID") + " = " + m_App.DataConn.SqlEncode(sOUId);
                    int i = m_App.DataConn.SqlFirstNum(strSQL);
                    // With duplicates, all matching rows are deleted. If the delete reports more
                    // than one row, i drops to 0 and the insert branch recreates a single row.
                    // Example: count 3, delete returns 3, i becomes 0, then INSERT. If the delete
                    // reports one row or fewer, i stays above 1 and the UPDATE branch runs.
                    if (i > 1)
                    {
                        strSQL = "DELETE FROM ORGANIZATIONALUNIT WHERE " + m_App.DataConn.UpperWhenNeeded("ID") + " = " + m_App.DataConn.SqlEncode(sOUId);
                        if (m_App.DataConn.SqlExec(strSQL) > 1)
                            i = 0;
                        Trace.WriteLine("More than two ORGANIZATIONALUNIT found with same ID, deleting them and keeping only one !!! OU ID: " + sOUId, "WARNING");
                    }

                    // Exactly one existing row, or duplicates that were not reset, leads to an
                    // UPDATE of every mapped column. Otherwise a new row is inserted.
                    if (i > 0)
                    {
                        strSQL = "UPDATE ORGANIZATIONALUNIT SET OU_NAME = " + m_App.DataConn.SqlEncode(sOUName) +
                                " , OU_CODE = " + m_App.DataConn.SqlEncode(sOUCode) +
                                ((bRsinColumnExists) ? " , OU_RSIN = " + m_App.DataConn.SqlEncode(sOURSIN) : string.Empty) +
                                string.Format(" , OU_SEQUENCE = {0} , SECRETARYROLE_KEY = {1}", nOUSequenceNo, m_App.DataConn.SqlEncode(sOUSecretaryHandlingRoleId)) +
                                " , PROCESSDECISIONOUTCOMEROLE_KEY = " + m_App.DataConn.SqlEncode(sOUOutcomeHandlingRoleId) +
                                " , SECRETARYPROFILE_KEY = " + m_App.DataConn.SqlEncode(sOUSecretaryProfileId) +
                                " , DELETED = " + m_App.DataConn.SqlEncode(sDeleted) + "  WHERE " + m_App.DataConn.UpperWhenNeeded("ID") + " = " + m_App.DataConn.SqlEncode(sOUId);
                    }
                    else
                    {
                        // The column list and the VALUES list must stay in the same order. OU_RSIN
                        // appears in both only when the column exists, and DELETED comes before
                        // OU_SEQUENCE, matching the format placeholders. The sequence number is
                        // written unquoted as an integer.
                        strSQL = "INSERT INTO ORGANIZATIONALUNIT (ID, OU_NAME, OU_CODE" + ((bRsinColumnExists) ? ", OU_RSIN" : string.Empty) + ", SECRETARYROLE_KEY, PROCESSDECISIONOUTCOMEROLE_KEY, SECRETARYPROFILE_KEY, DELETED, OU_SEQUENCE) " +
                                 " VALUES (" + m_App.DataConn.SqlEncode(sOUId) +
                                 ", " + m_App.DataConn.SqlEncode(sOUName) +
                                 ", " + m_App.DataConn.SqlEncode(sOUCode) +
                                 ((bRsinColumnExists) ? ", " + m_App.DataConn.SqlEncode(sOURSIN) : string.Empty) +
                                 ", " + m_App.DataConn.SqlEncode(sOUSecretaryHandlingRoleId) +
                                 ", " + m_App.DataConn.SqlEncode(sOUOutcomeHandlingRoleId) + string.Format(", {0}, {1}, {2}", m_App.DataConn.SqlEncode(sOUSecretaryProfileId),
                                                                                                      m_App.DataConn.SqlEncode(sDeleted), nOUSequenceNo) + ")";
                    }

                    m_App.DataConn.SqlExec(strSQL);

                    // Success depends only on the secretary profile, not on whether the two role
                    // lookups resolved.
                    bSuccess = sOUSecretaryProfileId != Guid.Empty.ToString();
                }
                else
                {
                    // Incomplete units are reported only when not marked deleted; incomplete
                    // deleted units are skipped silently.
                    if (string.Compare(sDeleted, "0", true) == 0)
                    {
                        Trace.WriteLine(string.Format("OrganizationalUnit incorrect: sOUId = '{0}', sOUName = '{1}', sSecretaryProfile = '{2}', sSecretaryRole = '{3}', sProcessOutcomeRole = '{4}', sOUCode = '{5}'",
                                                        sOUId, sOUName, sOUSecretaryProfileId, sOUSecretaryHandlingRoleId, sOUOutcomeHandlingRoleId, sOUCode), "WARNING");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                // The rethrow makes the caller's unit loop stop at the first failing unit.
                throw;
            }
            return bSuccess;
        }

        /// <summary>
        /// Each role type is wrapped separately so that one failure does not stop the others from
        /// syncing.
        /// </summary>
        private void SyncDecisionMakingRoles()
        {
            foreach (DecisionMakingRoleType enCurrentRole in Enum.GetValues(typeof(DecisionMakingRoleType)))
            {
                try
                {
                    this.SyncDecisionMakingRole(enCurrentRole);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
            }
        }

        private void SyncDecisionMakingRole(DecisionMakingRoleType enCurrentRole)
        {
            try
            {
                // The table name is the enum member name in upper case.
                string sTableName = enCurrentRole.ToString().ToUpper();
                if (m_App.DataConn.TableExists(sTableName))
                {
                    string strDM = Global.GetZtcService().GetDecisionMakingRoles(Global.CustomerId, enCurrentRole, ZtcService.ZtcPublicationFormat.J6024);

                    if (!string.IsNullOrEmpty(strDM))
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(strDM);
                        // The XPath is built from the enum name: the root element is the name and
                        // the child element is the name without its last character. For a member
                        // named ABCRoles this gives /ABCRoles/ABCRole.
                        string sParentNodeName = string.Format("/{0}/{1}", enCurrentRole.ToString(), enCurrentRole.ToString().Substring(0, sTableName.Length - 1));
                        XmlNodeList xnlCurrent = xml.SelectNodes(sParentNodeName);
                        if ((null != xnlCurrent) && (xnlCurrent.Count > 0))
                        {
                            Guid gRealID = Guid.Empty;
                            string sCurrentId = string.Empty;
                            foreach (XmlNode xnChild in xnlCurrent)
                            {
                                // A malformed Id makes Guid.Parse throw. The method's catch then
                                // traces it and abandons the rest of this role type.
                                gRealID = Guid.Parse(DornenoGlobal.GetXmlAttribute(xnChild, "Id"));
                                if (gRealID != Guid.Empty)
                                    this.InsertORUpdateDecisionRole(enCurrentRole, xnChild);
                            }
                        }
                    }
                } else
                {
                    Trace.WriteLine($"{sTableName} table does not exist, Make sure database is updated and service is connected with correct Zaaktypen.nl environment", "WARNING");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Writes a row only when Id, OrganizationalUnitId, HandlingRoleId, the role-specific id
        /// and the mapped handling role key are all non-empty. Returns true after the write.
        /// Exceptions are traced and rethrown to SyncDecisionMakingRole, which catches them.
        /// </summary>
        private bool InsertORUpdateDecisionRole(DecisionMakingRoleType enCurrentRole, XmlNode xn)
        {
            bool bSuccess = false;
            try
            {
                string sTableName = enCurrentRole.ToString().ToUpper();
                string sId = DornenoGlobal.GetAttributeValue(ref xn, "Id").ToUpper();
                string sOUId = DornenoGlobal.GetAttributeValue(ref xn, "OrganizationalUnitId").ToUpper();
                string sHandlingRoleId = DornenoGlobal.GetAttributeValue(ref xn, "HandlingRoleId").ToUpper();
                // One derived name serves both as the XML attribute and as the SQL column. For
                // ABCRoles, "Roles" is removed and "Id" appended, giving ABCId.
                string sCurrentRoleIdColumnName = enCurrentRole.ToString().Replace("Roles", string.Empty) + "Id";
                string sCurrentRoleId = DornenoGlobal.GetAttributeValue(ref xn, sCurrentRoleIdColumnName).ToUpper();
                string sOUHandlingRoleKey = string.Empty;
                string sDeleted = DornenoGlobal.GetAttributeValue(ref xn, "DeletedOn").Length > 0 ? "1" : "0";
                // The handling role must already be known to the mapping. An unresolved key leaves
                // sOUHandlingRoleKey empty, and the row is skipped.
                MappingField.HandlingRoleExists(sHandlingRoleId, out sOUHandlingRoleKey);
                if (!string.IsNullOrEmpty(sId) && !string.IsNullOrEmpty(sOUId) && !string.IsNullOrEmpty(sHandlingRoleId) && !string.IsNullOrEmpty(sCurrentRoleId) && !string.IsNullOrEmpty(sOUHandlingRoleKey))
                {
                    string query = string.Format("SELECT ID FROM {0} WHERE " + m_App.DataConn.UpperWhenNeeded("ID") + " = " + m_App.DataConn.SqlEncode(sId), sTableName);
                    // The row counts as existing when the SELECT returns a non-empty first ID.
                    if (m_App.DataConn.SqlFirstString(query, Db.Index.First).Length > 0)
                    {
                        query = "UPDATE " + sTableName + " SET ORGANIZATIONALUNITID = " + m_App.DataConn.SqlEncode(sOUId) +
                                " , " + sCurrentRoleIdColumnName + " = " + m_App.DataConn.SqlEncode(sCurrentRoleId) +
                                " , HANDINGROLEID = " + m_App.DataConn.SqlEncode(sHandlingRoleId) +
                                " , JOINHANDINGROLEKEY = " + m_App.DataConn.SqlEncode(sOUHandlingRoleKey) +
                                " , DELETED = " + m_App.DataConn.SqlEncode(sDeleted) + "  WHERE " + m_App.DataConn.UpperWhenNeeded("ID") + " = " + m_App.DataConn.SqlEncode(sId);
                    }
                    else
                    {
                        query = "INSERT INTO " + sTableName + " (ID, ORGANIZATIONALUNITID, " + sCurrentRoleIdColumnName + ", HANDINGROLEID, JOINHANDINGROLEKEY, DELETED) " +
                                 " VALUES (" + m_App.DataConn.SqlEncode(sId) + "," +
                                 m_App.DataConn.SqlEncode(sOUId) + "," +
                                 m_App.DataConn.SqlEncode(sCurrentRoleId) + "," +
                                 m_App.DataConn.SqlEncode(sHandlingRoleId) + "," +
                                 m_App.DataConn.SqlEncode(sOUHandlingRoleKey) + "," +
                                 m_App.DataConn.SqlEncode(sDeleted) + ")";
                    }
                    m_App.DataConn.SqlExec(query);
                    bSuccess = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw;
            }
            return bSuccess;
        }

        /// <summary>
        /// Fetches one unit's chapters, groups them by ChapterSetId in SeqNo order, and stores
        /// instructions, default text and a name list per set as global memos. All exceptions are
        /// traced and swallowed, so the caller still processes approval routes afterwards.
        /// </summary>
        private void UpdateDecisionChapters(Guid gOrganizationalUnitId)
        {
            try
            {
                if (gOrganizationalUnitId != Guid.Empty)
                {
                    String strDecisionChapters = Global.GetZtcService().GetChapters(Global.CustomerId, ZtcService.ZtcPublicationFormat.J6013, gOrganizationalUnitId);
                    if (strDecisionChapters.Length > 0)
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(strDecisionChapters);

                        XmlNodeList xnlChapters = xml.SelectNodes("/Chapters/Chapter");
                        if ((null != xnlChapters) && (xnlChapters.Count > 0))
                        {
                            List<XmlNode> xnlList = new List<XmlNode>();
                            foreach (XmlNode x in xnlChapters) xnlList.Add(x);
                            // Sorting by SeqNo fixes the order of the name list and decides which
                            // flagged decision chapter is seen last.
                            List<XmlNode> xnlOrderedChapters = xnlList.AsQueryable().OrderBy(c => DornenoGlobal.ConvertNullToInt32(c.Attributes["SeqNo"].Value)).ToList();
                            if (null != xnlOrderedChapters && xnlOrderedChapters.Count > 0)
                            {
                                List<String> lstChapterSets = new List<string> { };
                                // Only the first chapter is checked for a ChapterSetId. If it
                                // lacks one, the method returns before writing any memo.
                                if (null != xnlOrderedChapters.Select(c => c.Attributes["ChapterSetId"]).FirstOrDefault())
                                {
                                    lstChapterSets = xnlOrderedChapters.Select(c => c.Attributes["ChapterSetId"].Value).Distinct().ToList();
                                }
                                else
                                {
                                    Trace.WriteLine("ChapterSetId is null, incompatible Zaaktypen.nl server", "WARNING");
                                    return;
                                }

                                foreach (string sChapterSetId in lstChapterSets)
                                {
                                    string sAllChapters = "|";
                                    string sCurrentChapterName = string.Empty;
                                    string sCurrentDecisionChapterName = string.Empty;
                                    // Checked once per chapter set. AlwaysWriteGlobalConfigVar is
                                    // forced to true around the write and then restored to its
                                    // earlier value.
                                    if (!m_App.Config.DecisionMakingEnabled)
                                    {
                                        bool bConfig4 = m_App.Config.AlwaysWriteGlobalConfigVar;
                                        m_App.Config.AlwaysWriteGlobalConfigVar = true;
                                        m_App.Config.SetGlobalConfigVar("DECISIONMAKINGENABLED", "True");
                                        m_App.Config.AlwaysWriteGlobalConfigVar = bConfig4;
                                    }
                                    // ChapterSetId is matched case-insensitively, and the SeqNo
                                    // order is kept within each set.
                                    foreach (XmlNode xnChapterSet in xnlOrderedChapters.Where(x => string.Compare(DornenoGlobal.GetXmlAttribute(x, "ChapterSetId"), sChapterSetId, true) == 0))
                                    {
                                        sCurrentChapterName = DornenoGlobal.GetAttributeValueFromNode(xnChapterSet, "Name", string.Empty);
                                        if (sCurrentChapterName.Length > 0)
                                        {
                                            string sInputInstructions = DornenoGlobal.GetAttributeValueFromNode(xnChapterSet, "InputInstructions", string.Empty);
                                            string sDefaultText = DornenoGlobal.GetAttributeValueFromNode(xnChapterSet, "DefaultText", string.Empty);

                                            // Memo keys combine the upper-cased unit id, the
                                            // upper-cased set id and a prefix plus the chapter
                                            // name, so each chapter gets separate instruction and
                                            // default-text entries.
                                            m_App.Config.SetGlobalMemo(m_App.Config.GetZTCChaptersMemoKey(gOrganizationalUnitId.ToString().ToUpper(), sChapterSetId.ToUpper(), "INPUTINST" + sCurrentChapterName), sInputInstructions, false);
                                            m_App.Config.SetGlobalMemo(m_App.Config.GetZTCChaptersMemoKey(gOrganizationalUnitId.ToString().ToUpper(), sChapterSetId.ToUpper(), "DEFAULTTEXT" + sCurrentChapterName), sDefaultText, false);
                                            // The list takes the form "|A|B|": it starts with "|"
                                            // and each name adds its own trailing "|". A set with
                                            // no named chapters stores just "|".
                                            sAllChapters += sCurrentChapterName + "|";
                                        }

                                        // If several chapters are flagged, the last in SeqNo order
                                        // wins. A flagged chapter with an empty name resets the
                                        // choice to empty.
                                        if (DornenoGlobal.ConvertNullToBool(DornenoGlobal.GetAttributeValueFromNode(xnChapterSet, "DecisionChapter", string.Empty)))
                                        {
                                            sCurrentDecisionChapterName = sCurrentChapterName;
                                        }
                                    }
                                    // An empty suffix yields the key under which the set's name
                                    // list is stored.
                                    string sChapterNames = m_App.Config.GetZTCChaptersMemoKey(gOrganizationalUnitId.ToString().ToUpper(), sChapterSetId.ToUpper(), "");
                                    m_App.Config.SetGlobalMemo(sChapterNames, sAllChapters, false);
                                    if (sCurrentDecisionChapterName.Length > 0)
                                    {
                                        // This is one global variable shared by all units and
                                        // sets, so every set with a decision chapter overwrites
                                        // the previous value.
                                        m_App.Config.SetGlobalConfigVar("ZTC_DECISIONCHAPTER", sCurrentDecisionChapterName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only traced and never reach
                // LoadOrganizationalUnitsAndRelatedEntities.
                Trace.WriteLine(ex);
            }
        }
    }
}
