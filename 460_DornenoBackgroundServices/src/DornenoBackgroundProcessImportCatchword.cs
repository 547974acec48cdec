/*
 * Imports catchwords from a file, as set by an XML parameter string. Work reads its settings from
 * the attributes of the first child of the document's first node and routes item progress events
 * to the status through OnCatchwordTermsUpdated. It then runs one of two actions: NEW creates the
 * catchword and imports into it, and DELETE removes the existing catchwords under the root key
 * before creating and importing again. Both actions run inside an audit transaction that is
 * committed with the catchword key. ImportCatchword rethrows its errors, so a failed import skips
 * the commit and Work reports the exception message as the status.
 */
using System;
using System.Xml;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// Background service to import (new) catchwords.
    /// </summary>
    class DornenoBackgroundProcessImportCatchword : DornenoBackgroundProcess
    {
        /// <summary>
        /// The work done by this background service.
        /// </summary>
        public override void Work()
        {
            try
            {
				SetStartTime();

				m_App = CreateDornenoApp(GetName());
				m_App.User.LoadUserData(User);

				if (Parameters.Length > 0)
                {
                    XmlDocument xmlParams = new XmlDocument();

                    xmlParams.LoadXml(Parameters);

                    // The checks only prove that at least one attribute exists. Each attribute
                    // below is looked up by name, and a missing one returns null, so reading
                    // .Value throws and the outer catch reports the error. ChildNodes[0] must be
                    // the element itself, so the XML cannot start with a declaration or a comment.
                    if (xmlParams.ChildNodes.Count > 0 &&
                        xmlParams.ChildNodes[0].ChildNodes.Count > 0 &&
                        xmlParams.ChildNodes[0].ChildNodes[0].Attributes.Count > 0)
                    {
                        m_App.Audit.Data.StartAuditTransaction("NEWCATCHWORD", "CATCHWORD");

                        m_sThesaurusName = xmlParams.ChildNodes[0].ChildNodes[0].Attributes["CTWNAME"].Value;
                        // A flag is true only when its attribute is exactly "1"; any other value,
                        // such as "true", gives false.
                        m_bChooseFileToImport = (xmlParams.ChildNodes[0].ChildNodes[0].Attributes["CHOOSE_FILE"].Value == "1");
                        m_bGroupNodes = (xmlParams.ChildNodes[0].ChildNodes[0].Attributes["GROUP_NODES"].Value == "1");
                        m_bImportRelations = (xmlParams.ChildNodes[0].ChildNodes[0].Attributes["IMPORT_RELATION"].Value == "1");
                        m_bImportVNG = (xmlParams.ChildNodes[0].ChildNodes[0].Attributes["IMP_VNG_LIST"].Value == "1");
                        m_bImportTabSepList = (xmlParams.ChildNodes[0].ChildNodes[0].Attributes["IMP_TAB_SEP_LIST"].Value == "1");
                        m_sAction = xmlParams.ChildNodes[0].ChildNodes[0].Attributes["ACTION"].Value;
                        m_sRootItemKey = xmlParams.ChildNodes[0].ChildNodes[0].Attributes["ROOT_ITEM_KEY"].Value;

						m_sAbsoluteFilePath = xmlParams.ChildNodes[0].ChildNodes[0].Attributes["FILE_PATH"].Value;

                        DornenoCatchwordTerm ctw = new DornenoCatchwordTerm(m_App);

                        // The handler is attached to m_App.Item, so progress reported by the item
                        // layer updates this process's StatusPercentage and StatusText.
                        m_App.Item.OnProgressChanged += new Dorneno.DornenoApp.Item.ProgressChanged(OnCatchwordTermsUpdated);
                        ctw.ImportRelations = m_bImportRelations;

						// Any ACTION other than NEW or DELETE skips both branches, yet the audit
						// transaction below is still given ctw.Key and committed.
						switch (m_sAction)
						{
							case "NEW":
								ctw.NewCatchword(m_sRootItemKey, m_sThesaurusName);
								ctw.GroupNodes = m_bGroupNodes;

								ImportCatchword(ctw);

								// Only the NEW action sends the caller to the page of the new
								// catchword; DELETE leaves Output unset.
								OutputAction = "NAVIGATETO";
								Output = "Catchword.aspx?ITEM_KEY=" + ctw.Key;

								m_App.ItemAdminLevel.SetDefaultAdminLevelRights(ctw.Key);

								break;

							case "DELETE":
								StatusText = "DELETING";

								// Both deletes use the root key, and they run before NewCatchword
								// creates the replacement under that same key.
								ctw.DeleteFromItem(m_sRootItemKey);
								ctw.DeleteMultipleCatchwords(m_sRootItemKey);

								StatusText = "CATCHWORDDELETE_SUCCESS";

								ctw.NewCatchword(m_sRootItemKey, m_sThesaurusName);
								ctw.GroupNodes = m_bGroupNodes;

								ImportCatchword(ctw);

								break;

						}

						m_App.Audit.Data.SetTransactionItemKey(ctw.Key);
						m_App.Audit.Data.CommitAuditTransaction();
                    }
                }

                StatusPercentage = 100;
                StatusText = "DONE";
                Done = true;
            }
            catch (Exception ex)
            {

                Trace.WriteLine(ex);

                // On failure the exception message becomes the status text and Done is set, but
                // StatusPercentage is left at its last value instead of 100.
                StatusText = ex.Message;
                Done = true;
            }
        }

        /// <summary>
        /// This function imports a catchword.
        /// </summary>
        /// <param name="ctw">The catchword term object.</param>
        private void ImportCatchword(DornenoCatchwordTerm ctw)
        {
            try
            {
                // Nothing is imported unless CHOOSE_FILE was "1". VNG wins when both list flags
                // are set, and when neither is set the catchword stays as created. Each import is
                // followed by a Reindex of the catchword key.
                if (m_bChooseFileToImport)
                {
                    if (m_bImportVNG)
                    {
                        ctw.ImportVNGCatchword(m_sAbsoluteFilePath);
                        ctw.Reindex(ctw.Key);
                    }
                    else if (m_bImportTabSepList)
                    {
                        ctw.ImportTabSeparatedCatchword(m_sAbsoluteFilePath);
                        ctw.Reindex(ctw.Key);
                    }
                }

            }
            catch (Exception ex)
            {

                Trace.WriteLine(ex);

                // Rethrowing makes Work skip the audit commit and report the error.
                throw;
            }
        }

        /// <summary>
        /// Event called when the catchword terms are updated.
        /// </summary>
        /// <param name="iProgress">The percentage.</param>
        /// <param name="sStatus">The percentage string.</param>
        private void OnCatchwordTermsUpdated(int iProgress, string sStatus)
        {
            StatusPercentage = iProgress;
            StatusText = sStatus;
        }

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_IMPORT_CATCHWORD";
        }


        public override bool Requires32Bit
        {
            get
            {
                return true;
            }
        }


        private string m_sAction = string.Empty;
        private string m_sAbsoluteFilePath = string.Empty;
        private string m_sThesaurusName = string.Empty;
        private string m_sRootItemKey = string.Empty;
        private bool m_bChooseFileToImport = false;
        private bool m_bGroupNodes = false;
        private bool m_bImportRelations = false;
        private bool m_bImportVNG = false;
        private bool m_bImportTabSepList = false;
    }
}
