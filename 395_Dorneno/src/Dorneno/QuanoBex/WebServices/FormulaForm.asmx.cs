/*
 * Serves browser-side callers that read and maintain formula records and their values: loading a
 * formula with its candidate profile fields, saving formula settings and value rows from XML,
 * creating a formula, and deleting a formula or a single value. Each public method authorizes
 * through InitAndAuthorizeApp, which fills m_App, then works through DornenoFormula and
 * DornenoProfile. Writes are wrapped in an audit transaction that is started before the formula
 * call and committed after it. Exceptions go to Trace and become a default result. SetFormulaInfo
 * rethrows, so a bad FORMULA_INFO block makes SaveFormula return false.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.DornenoAppAssist;
using System.Diagnostics;

namespace Dorneno.QuanoBex.WebServices
{
    /// <summary>
    /// ScriptService lets client script call these web methods as well as SOAP clients.
    /// </summary>
    [WebService(Namespace = "http://www.dorneno.example/QuanoBex/WebServices")]
    [System.Web.Script.Services.ScriptService]
    public class FormulaFormService : WebService
    {
        /// <summary>
        /// Filled by reference in InitAndAuthorizeApp; every public method except GetToken needs it
        /// before touching formulas or profiles.
        /// </summary>
        private App m_App = null;


        /// <summary>
        /// Returns a token derived from the caller's remote IP address, without authorization.
        /// </summary>
        [WebMethod]
        public string GetToken()
        {
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        /// <summary>
        /// Passes m_App by reference so that later private helpers on this instance can use the
        /// authorized application.
        /// </summary>
        private bool InitAndAuthorizeApp(String sToken)
        {
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }


        ///<summary>
        /// Get information about a formula
        /// </summary>
        /// <param name="sToken">Session token key</param>
        [WebMethod]
        public String[] GetFormulaInfo(String sToken, String sFormulaKey)
        {
            // Slot 0 is the formula row's table as XML, slot 1 the folder profiles, and slots 2 to
            // 4 the profile fields of all types, of number type and of date type. All slots stay
            // null when authorization fails or no formula row is found.
            string[] asInfo = new string[5];

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                    return asInfo;

                DornenoFormula oFormula = new DornenoFormula(sFormulaKey, m_App);

                if (oFormula.FormulaDataRow != null)
                {
                    string sFormulaBookKey = "";
                    sFormulaBookKey = DornenoGlobal.ConvertNullAndTrim(oFormula.FormulaDataRow["BOOK_KEY"]);

                    // Fill info about the formula
                    asInfo[0] = QuanoBexGlobal.DataTableToXml(oFormula.FormulaDataRow.Table);
                    // Must run before the field lookups: when the formula has no BOOK_KEY, this
                    // fills sFormulaBookKey with the first folder profile's key, so the three
                    // field lists come from that profile.
                    asInfo[1] = GetFolderProfiles(ref sFormulaBookKey);
                    asInfo[2] = GetProfileFields(sFormulaBookKey, App.FieldType.AllTypes);
                    asInfo[3] = GetProfileFields(sFormulaBookKey, App.FieldType.NumberType);
                    asInfo[4] = GetProfileFields(sFormulaBookKey, App.FieldType.DateType);

                }

                return asInfo;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return asInfo;
        }

        // Private because we do not call this from Service
        // Get the profiles of folders
        //
        private String GetFolderProfiles(ref String sProfileKey)
        {
            DataTable oFolderProfileTable = new DataTable();

            try
            {

                DornenoListProvider oListProvider = DornenoListProvider.CreateListProvider("ITEMPROFILES|FOLDER", m_App);
                oListProvider.SortField = "PROFILE_NAME";
                oFolderProfileTable = oListProvider.GetData();

                if (sProfileKey.Length == 0 && oFolderProfileTable != null && oFolderProfileTable.Rows.Count > 0)
                {
                    sProfileKey = DornenoGlobal.ConvertNullAndTrim(oFolderProfileTable.Rows[0]["ITEM_KEY"]);
                }

                return QuanoBexGlobal.DataTableToXml(oFolderProfileTable);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds a FORMULAFIELDS table with FIELD and FIELD_DESCRIPTION columns from the profile's
        /// fields and returns it as XML, or an empty string on an exception. ShownInAdmin is set
        /// before Load so that the profile is loaded in that mode.
        /// </summary>
        private string GetProfileFields(String sProfileKey, App.FieldType iFieldType)
        {
            try
            {
                DataSet oProfileFields = new DataSet();

                oProfileFields.Tables.Add("FORMULAFIELDS");
                oProfileFields.Tables[0].Columns.Add("FIELD");
                oProfileFields.Tables[0].Columns.Add("FIELD_DESCRIPTION");

                DataRow oNewRow;

                DornenoProfile oProfileItem = new DornenoProfile(m_App, sProfileKey, DornenoProfile.ProfileType.NormalProfile);
                if (oProfileItem != null)
                {
                    oProfileItem.ShownInAdmin = true;
                    oProfileItem.Load();

                    // Any type ordered above AllTypes keeps only fields whose App.ItemFieldType,
                    // computed from the field name, equals it. AllTypes, or any lower value, takes
                    // every field.
                    if (iFieldType > App.FieldType.AllTypes)
                    {
                        App.FieldType iProfileFieldType;

                        for (int i = 0; i < oProfileItem.Count; i++)
                        {
                            iProfileFieldType = Dorneno.DornenoApp.App.ItemFieldType(oProfileItem[i].Field.ToString());

                            if (iFieldType == iProfileFieldType)
                            {
                                oNewRow = oProfileFields.Tables[0].NewRow();
                                oNewRow[0] = oProfileItem[i].Field.ToString();
                                oNewRow[1] = oProfileItem[i].Description;

                                oProfileFields.Tables[0].Rows.Add(oNewRow);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < oProfileItem.Count; i++)
                        {
                            oNewRow = oProfileFields.Tables[0].NewRow();
                            oNewRow[0] = oProfileItem[i].Field.ToString();
                            oNewRow[1] = oProfileItem[i].Description;

                            oProfileFields.Tables[0].Rows.Add(oNewRow);

                        }
                    }

                    return QuanoBexGlobal.DataTableToXml(oProfileFields.Tables[0]);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return string.Empty;

        }

        /// <summary>
        /// MessageName gives this overload its own web method name, since it shares the C# name
        /// with the private helper and the two-argument method. Authorization runs before the try,
        /// so an exception from it is not caught here.
        /// </summary>
        [WebMethod(MessageName = "GetProfileFieldsOfType")]
        public String GetProfileFields(String sToken, String sProfileKey, App.FieldType iFieldType)
        {
            if (!InitAndAuthorizeApp(sToken))
            {
                return string.Empty;
            }

            try
            {
                return GetProfileFields(sProfileKey, iFieldType);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return string.Empty;
        }

        [WebMethod]
        public String[] GetProfileFields(String sToken, String sProfileKey)
        {
            // Same three lists as slots 2 to 4 of GetFormulaInfo, but for the given profile key as
            // is, with no fallback to the first folder profile when it is empty.
            string[] asInfo = new string[3];

            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return asInfo;
                }

                asInfo[0] = GetProfileFields(sProfileKey, App.FieldType.AllTypes);
                asInfo[1] = GetProfileFields(sProfileKey, App.FieldType.NumberType);
                asInfo[2] = GetProfileFields(sProfileKey, App.FieldType.DateType);

                return asInfo;

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return asInfo;

        }

        ///<summary>
        /// Save formula information
        /// </summary>
        /// <param name="sToken">Session token key</param>
        /// <param name="sLanguage">user selected language</param>
        /// <param name="sXML">Data to save</param>
        [WebMethod]
        public bool SaveFormula(String sToken, String sLanguage, String sXML)
        {
            // Returns true only when the whole save, including the audit commit, completes. False
            // means failed authorization, unparsable XML or an exception, including one rethrown
            // from SetFormulaInfo.
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                {
                    return false;
                }

                DornenoFormula oFormula = new DornenoFormula(this.m_App);
                // Create XmlDocument.
                XmlDocument oXmlDoc = DornenoGlobal.CreateXmlDocument(sXML, true, true);
                if (oXmlDoc == null)
                {
                    Trace.WriteLine("SaveFormula:XML is null.");
                    return false;
                }

                // Walks the children of the document's first child node in document order. Only
                // FORMULA_INFO and FORMULA_VALUES are handled; other names are skipped.
                foreach (XmlNode oNode in oXmlDoc.ChildNodes[0].ChildNodes)
                {
                    switch (oNode.Name)
                    {
                        case "FORMULA_INFO":
                            SetFormulaInfo(ref oFormula, oNode);
                            break;
                        case "FORMULA_VALUES":
                            SetFormulaValues(ref oFormula, oNode);
                            break;
                    }
                }

                // The audit transaction is opened after the XML has been applied, because a new
                // formula only gets its key inside SetFormulaInfo.
                m_App.Audit.Data.StartAuditTransaction(oFormula.FormulaKey, "FORMULA");
                oFormula.Commit();
                m_App.Audit.Data.CommitAuditTransaction(null);

                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return false;
        }

        // Private since we do not call it from the Service
        private void SetFormulaInfo(ref DornenoFormula df, XmlNode node)
        {
            String sFormulaKey = "";
            XmlNode oNode;

            try
            {
                oNode = node.SelectSingleNode("FORMULA_KEY");
                if (oNode != null)
                    sFormulaKey = oNode.InnerText;

                if (sFormulaKey.Length == 0 || sFormulaKey.StartsWith("NEW", StringComparison.Ordinal))
                {
                    df.NewFromula();
                    sFormulaKey = df.FormulaKey;
                }
                else
                    df.FormulaKey = sFormulaKey;

                oNode = node.SelectSingleNode("FORMULA_NAME");
                if (oNode != null)
                    df.FormulaName = oNode.InnerText;

                oNode = node.SelectSingleNode("FORMULA_TYPE");
                if (oNode != null)
                    df.FormulaItemType = oNode.InnerText;

                oNode = node.SelectSingleNode("BOOK_KEY");
                if (oNode != null)
                    df.BookKey = oNode.InnerText;

                oNode = node.SelectSingleNode("COUPLEDTODATE");
                if (oNode != null)
                {
                    // Comparison ignores case, so "TRUE" or "True" set the flag; any other text,
                    // including "1", clears it.
                    if (String.Compare(oNode.InnerText, "true", true) == 0)
                        df.CoupledToDate = true;
                    else
                        df.CoupledToDate = false;
                }

                oNode = node.SelectSingleNode("FORMULA_FIELD");
                if (oNode != null)
                    df.FormulaField = oNode.InnerText;

                oNode = node.SelectSingleNode("FORMULA_VALUE_TYPE");
                // The number from ConvertNullToInt32 is cast directly to
                // DornenoFormula.FormulaType with no range check.
                if (oNode != null)
                    df.FormulaValueType = (DornenoFormula.FormulaType)(DornenoGlobal.ConvertNullToInt32(oNode.InnerText));

                oNode = node.SelectSingleNode("FORMULA_INCREMENT");
                if (oNode != null)
                    df.IncrementBy = DornenoGlobal.ConvertNullToInt32(oNode.InnerText);

                return;

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                // Rethrown after logging so that SaveFormula stops before committing and returns
                // false.
                throw;
            }
        }

        ///<summary>
        /// Create a new formula, and return the formules'(item)key
        /// </summary>
        /// <param name="sToken">Session token key</param>
        [WebMethod]
        public string NewFormula(string sToken)
        {
            // Returns the new formula's key, named from the NEWFORMULA resource string, or an
            // empty string when authorization fails or an exception occurs.
            try
            {
                if (!InitAndAuthorizeApp(sToken))
                { 
                    return String.Empty;
                }

                // The key does not exist yet, so the transaction starts under the placeholder
                // "NEWFORMULA" and is re-keyed below.
                m_App.Audit.Data.StartAuditTransaction("NEWFORMULA", "FORMULA");

                DornenoFormula oFormula = new DornenoFormula(this.m_App);

                // Get text for 'NewFormula' item
                oFormula.NewFromula(Resources.LoadString("NEWFORMULA"));

                // Re-keys the audit transaction to the real formula key before committing, so the
                // audit entry refers to the created formula.
                m_App.Audit.Data.SetTransactionItemKey(oFormula.FormulaKey);
                m_App.Audit.Data.CommitAuditTransaction(null);

                // Grant admin level access to group Admins when applicable.
                m_App.ItemAdminLevel.SetDefaultAdminLevelRights(oFormula.FormulaKey);

                return oFormula.FormulaKey;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return string.Empty;
        }

        // Private since we do not call it from the Service
        private void SetFormulaValues(ref DornenoFormula df, XmlNode node)
        {
            // Each child node is one value row, and RowState picks the action: 1 adds, -1 deletes
            // and 2 modifies. Any other state, including 0 when RowState is missing, changes
            // nothing. Exceptions are logged and swallowed, so SaveFormula still commits whatever
            // rows were applied before the failure.
            try
            {
                foreach (XmlNode cur_node in node)
                {
                    XmlNode oValueInfo;

                    String sFormulaValueKey = String.Empty;
                    String sFormulaValue = String.Empty;
                    Int32 iCurValue = 0;
                    Int32 iIndex = -1;
                    Int32 iState = 0;

                    oValueInfo = cur_node.SelectSingleNode("FORMULA_KEY");
                    // A FORMULA_KEY inside a value row overwrites the formula's key, so the last
                    // row carrying one decides which key Commit and the audit use.
                    if (oValueInfo != null)
                        df.FormulaKey = oValueInfo.InnerText;

                    oValueInfo = cur_node.SelectSingleNode("FORMULA_VALUE_KEY");
                    if (oValueInfo != null)
                        sFormulaValueKey = oValueInfo.InnerText;

                    oValueInfo = cur_node.SelectSingleNode("VALUEFOR");
                    if (oValueInfo != null)
                        sFormulaValue = oValueInfo.InnerText;

                    oValueInfo = cur_node.SelectSingleNode("CUR_VALUE");
                    if (oValueInfo != null)
                        iCurValue = DornenoGlobal.ConvertNullToInt32(oValueInfo.InnerText);

                    oValueInfo = cur_node.SelectSingleNode("RowState");
                    if (oValueInfo != null)
                        iState = DornenoGlobal.ConvertNullToInt32(oValueInfo.InnerText);

                    if (iState == 1)
                    {
                        // Added
                        df.AddFormulaValue(sFormulaValue, iCurValue);
                    }
                    else if (iState == -1)
                    {
                        // Deleted
                        df.DeleteFormulaValue(sFormulaValueKey);
                    }
                    else if (iState == 2)
                    {
                        // Modified
                        iIndex = df.FindByKey(sFormulaValueKey);
                        // FindByKey returns -1 for an unknown value key, in which case the
                        // modification is skipped without error.
                        if (iIndex != -1)
                        {
                            df[iIndex].FormulaValueKey = sFormulaValueKey;
                            df[iIndex].FormulaValue = sFormulaValue;
                            df[iIndex].CurrentSeqNo = iCurValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        ///<summary>
        /// Delete a complete formula record and all the related formula values.
        /// </summary>
        /// <param name="sToken">Session token key</param>
        [WebMethod]
        public bool DeleteFormula(String sToken, String sFormulaKey)
        {
            // Authorization runs before the try, so an exception from it is not caught by this
            // method.
            if (!InitAndAuthorizeApp(sToken))
            {
                return false;
            }

            bool bDeleted = false;
            try
            {
                m_App.Audit.Data.StartAuditTransaction(sFormulaKey, "FORMULA");

                // Returns DeleteFormula's own result. If it throws, the audit commit below is
                // skipped and false is returned.
                bDeleted = new DornenoFormula(sFormulaKey, m_App).DeleteFormula(sFormulaKey);

                m_App.Audit.Data.CommitAuditTransaction(null);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bDeleted;
        }

        ///<summary>
        /// Delete a formula value
        /// </summary>
        /// <param name="sToken">Session token key</param>
        [WebMethod]
        public bool DeleteFormulaValue(String sToken, String sFormulaValueKey)
        {
            // Authorization runs before the try, so an exception from it is not caught by this
            // method.
            if (!InitAndAuthorizeApp(sToken))
            {
                return false;
            }

            bool bDeleted = false;
            try
            {
                // The audit transaction is keyed by the value key under the "FORMULA" type, and it
                // is committed only when the delete call returns without throwing.
                m_App.Audit.Data.StartAuditTransaction(sFormulaValueKey, "FORMULA");

                bDeleted = new DornenoFormula(sFormulaValueKey, m_App).DeleteFormulaValue(sFormulaValueKey);

                m_App.Audit.Data.CommitAuditTransaction(null);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return bDeleted;
        }
    }
}
