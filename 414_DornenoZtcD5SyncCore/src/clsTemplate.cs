/*
 * Keeps the decision template folder tree under the configured DotRoot in step with a template
 * XML. Once per instance, LoadTemplates creates the decisions\proposal and decisions\decisionlist
 * roots with their final folders, migrates older template files and removes the default folders.
 * Then, for each template node of the current TemplateType, it flattens any per-customer folder
 * and creates or renames a Name_Id folder, adding organizational unit subfolders for proposals. A
 * deleted template instead gets a _DELETED suffix. Folders are matched by the id ending their
 * name, so a renamed template or unit has its existing folder moved instead of a new one made.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace Dorneno.Ztc.D5SyncCore
{
    internal class clsTemplate
    {
        /// <summary>
        /// Paths are relative to DotRoot and end in a backslash so file and folder names can be
        /// appended directly.
        /// </summary>
        private const string PROPOSALPATH = @"decisions\proposal\";
        private const string DECISIONLISTPATH = @"decisions\decisionlist\";
        /// <summary>
        /// Suffix marking a folder as deleted; folders ending in an id plus this suffix are moved
        /// back when the item is active again.
        /// </summary>
        private const string DELETED = "_DELETED";
        private App m_App;
        /// <summary>
        /// Must be set before LoadTemplates; it picks the XML nodes, and its case-insensitive
        /// comparison with "proposal" picks the folder root.
        /// </summary>
        public string TemplateType
        {
            get
            {
                return m_sTemplateType;
            }
            set
            {
                m_sTemplateType = value;
            }
        }
        private string m_sTemplateType = string.Empty;
        /// <summary>
        /// Set only after CheckAndCreateFolders fully succeeds, so a failed setup is retried on the
        /// next LoadTemplates call.
        /// </summary>
        private bool m_bRootFolderCreated;
        public clsTemplate(App app)
        {
            m_App = app;

        }

        /// <summary>
        /// Does nothing when decision making is disabled, when the XML is null or empty, or when
        /// folder setup failed.
        /// </summary>
        internal void LoadTemplates(string sTemplateXml)
        {
            if (m_App == null || !m_App.Config.DecisionMakingEnabled)
            {
                if (m_App != null && m_App.Config.IsProfiling)
                    Trace.WriteLine("Decisionmaking is disabled.");

                return;
            }
            string sCustomerName = string.Empty;
            string sTemplateName;
            string sTemplateId;
            string sTempType = string.Empty;
            XmlAttributeCollection xAC = null;

            try
            {
                bool bTemplateCreated = true;
                if (!m_bRootFolderCreated)
                    bTemplateCreated = CheckAndCreateFolders();

                if (sTemplateXml != null && sTemplateXml.Length > 0 && bTemplateCreated)
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.LoadXml(sTemplateXml);
                    // E.g. TemplateType "Proposal" selects /Templates/ProposalTemplate nodes.
                    XmlNodeList xNL = xDoc.SelectNodes("/Templates/" + TemplateType + "Template");
                    if (xNL != null)
                    {
                        foreach (XmlNode xN in xNL)
                        {
                            // A failure in one node, such as a missing attribute making .Value
                            // throw, is traced with the template name and the loop goes on with
                            // the next node.
                            try
                            {
                                // Every templatenode:
                                xAC = xN.Attributes;
                                DornenoGlobal.ConvertNullAndTrim(xAC["CustomerId"].Value);
                                sCustomerName = DornenoGlobal.ConvertNullAndTrim(xAC["CustomerName"].Value);
                                // The name loses characters not allowed in folder names and the id
                                // its hyphens, e.g. Name "Budget" and Id "12-34" give folder
                                // "Budget_1234".
                                sTemplateName = DornenoGlobal.StripIlligalDirChars(DornenoGlobal.ConvertNullAndTrim(xAC["Name"].Value), string.Empty, ".".ToCharArray(), false);
                                sTemplateId = DornenoGlobal.ConvertNullAndTrim(xAC["Id"].Value).Replace("-", string.Empty);
                                sTempType = TemplateType;

                                // A template carrying a DeletedOn attribute is treated as deleted
                                // whatever its value.
                                if (xAC["DeletedOn"] == null)
                                {
                                    CheckAndRemoveCustomerFolder(sCustomerName);
                                    string sTempPath = CreateOrUpdateTemplateFolder(sTemplateName, sTemplateId, sTempType);
                                    if (string.Compare(TemplateType, "Proposal", true) == 0) // Only for proposals OU's must be checked for existance
                                        CreateOrUpdateOrganizationalUnitPath(sTempPath);
                                }
                                else
                                    DeleteTemplateFolder(sTemplateId, sTemplateName, sTempType);
                            }
                            catch (Exception e)
                            {
                                Trace.WriteLine("Error in clsTemplates foreach.LoadTemplates() for template " + (xAC != null && xAC["Name"] != null ? DornenoGlobal.ConvertNullAndTrim(xAC["Name"].Value) : string.Empty), "WARNING");
                                Trace.WriteLine(e);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Does nothing when the type's root folder is missing. An exact Name_Id folder gets the
        /// _DELETED suffix. Otherwise any folder ending in the id, such as one under an older name,
        /// is moved to Name_Id_DELETED.
        /// </summary>
        private void DeleteTemplateFolder(string sTemplateId, string sTemplateName, string sTemplateType)
        {
            string sTempPath = sTemplateType.ToLower() == "proposal" ? PROPOSALPATH : DECISIONLISTPATH;
            if (DornenoFSO.DirectoryExists(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sTempPath)))
            {
                string sTemplateDir = Path.Combine(m_App.Config.DotRoot, sTempPath, sTemplateName + "_" + sTemplateId);
                if (DornenoFSO.DirectoryExists(sTemplateDir))
                {
                    DornenoFSO.MoveDirectory(sTemplateDir, sTemplateDir + DELETED);
                }
                else
                {
                    foreach (string sDir in DornenoFSO.GetDirectories(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sTempPath)))
                    {
                        if (sDir.EndsWith(sTemplateId) )
                        {
                            DornenoFSO.MoveDirectory(sDir, sTemplateDir + DELETED);
                           
                        }
                    }
                }
            }
        }
        /// <summary>
        /// When Name_Id is missing, a folder ending in the id or the id plus _DELETED is moved to
        /// it, so a rename or undelete keeps its contents. Only when none is found are the folder
        /// and its final subfolder created. Returns the full path, or an empty string if building
        /// it threw.
        /// </summary>
        private string CreateOrUpdateTemplateFolder(string sTemplateName, string sTemplateId, string sTemplateType)
        {
            string sTemplateDir = string.Empty;
            try
            {
                bool wrongDir = false;
                string sWrongDir = string.Empty;

                string sTempPath = sTemplateType.ToLower() == "proposal" ? PROPOSALPATH : DECISIONLISTPATH;
                sTemplateDir = Path.Combine(m_App.Config.DotRoot, sTempPath, sTemplateName + "_" + sTemplateId);
                if (!DornenoFSO.DirectoryExists(sTemplateDir))
                {
                    foreach(string sDir in DornenoFSO.GetDirectories(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sTempPath)))
                    {
                        if (sDir.EndsWith(sTemplateId) || sDir.EndsWith(sTemplateId + DELETED))
                        {
                            if (m_App.Config.IsProfiling)
                                Trace.WriteLine(string.Format("Template directory '{0}' exists", sDir));
                            wrongDir = true;
                            sWrongDir = sDir;
                            break;
                        }
                    }
                    if (wrongDir)
                    {
                        DornenoFSO.MoveDirectory(sWrongDir, sTemplateDir);
                        Trace.WriteLine(string.Format("Found and corrected '{0}'", sWrongDir));
                    }
                    else
                    {
                        DornenoFSO.CreateDirectory(sTemplateDir);
                        DornenoFSO.CreateDirectory(DornenoGlobal.AssemblePath(sTemplateDir, "final"));
                        Trace.WriteLine(string.Format("Template directory '{0}' created", sTemplateDir));
                    }
                }
                    else if (m_App.Config.IsProfiling)
                    Trace.WriteLine(string.Format("{0} does exist", sTemplateDir));
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return (sTemplateDir);
        }

        private void CreateOrUpdateOrganizationalUnitPath(string sTemplatePath)
        {
            // The subfolder list is read once before the loop, so folders moved during the loop
            // are not seen again.
            string[] sDirectories = DornenoFSO.GetDirectories(sTemplatePath);

            DataTable dtTemp = m_App.Item.GetOrganizationalUnitTable(true, true);
            // With one OU row or fewer no folders are touched.
            if (dtTemp == null || dtTemp.Rows == null || dtTemp.Rows.Count <= 1)
                return;
            // Folders for active OUs are created only when more than one OU is not deleted;
            // deleted OUs are handled either way.
            bool hasMultipleOUs = dtTemp.Select("DELETED = 0").Length > 1;
            foreach (DataRow row in dtTemp.Rows)
            {
                try
                {
                    string sOuCode = DornenoGlobal.StripIlligalDirChars(DornenoGlobal.ConvertNullAndTrim(row["OU_CODE"]), string.Empty, ".".ToCharArray(), false);
                    string sOuID = DornenoGlobal.ConvertNullAndTrim(row["ID"]);
                    string sOuDir = DornenoGlobal.AssemblePath(sTemplatePath, sOuCode + "_" + sOuID);

                    // A deleted OU is skipped when Code_Id_DELETED already exists; otherwise each
                    // folder ending in its id is renamed to it, e.g. OU_CODE "HR" and ID "7" give
                    // "HR_7_DELETED".
                    if (DornenoGlobal.ConvertNullToBool(row["DELETED"]))
                    {
                        if (DornenoFSO.DirectoryExists(sOuDir + DELETED))
                            continue;
                        foreach (string sDir in sDirectories)
                        {
                            if (sDir.EndsWith(sOuID))
                            {
                                DornenoFSO.MoveDirectory(sDir, sOuDir + DELETED);
                                Trace.WriteLine(string.Format("OU '{0}' directory '{1}' marked deleted", sOuID, sDir));
                            }
                        }
                    }
                    else if (hasMultipleOUs && !DornenoFSO.DirectoryExists(sOuDir))
                    {
                        // An active OU without its folder first reclaims any folder ending in its
                        // id or id plus _DELETED; only if none is found are the folder and its
                        // final subfolder created.
                        bool wrongDir = false;

                        foreach (string sDir in sDirectories)
                        {
                            if (sDir.EndsWith(sOuID) || sDir.EndsWith(sOuID + DELETED))
                            {
                                DornenoFSO.MoveDirectory(sDir, sOuDir);
                                wrongDir = true;
                                Trace.WriteLine(string.Format("OU template directory found and corrected '{0}'", sDir));
                            }
                        }
                        if (!wrongDir)
                        {
                            DornenoFSO.CreateDirectory(sOuDir);
                            DornenoFSO.CreateDirectory(DornenoGlobal.AssemblePath(sOuDir, "final"));
                            Trace.WriteLine(string.Format("OU template directory '{0}' created", sOuDir));
                        }
                    }
                    else if (m_App.Config.IsProfiling)
                        Trace.WriteLine(string.Format("{0} does exist", sOuDir));
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// Flattens a per-customer level: each subfolder of decisions\proposal\&lt;customer&gt; or
        /// decisions\decisionlist\&lt;customer&gt; moves up into the type root under its own name,
        /// then the customer folder is deleted, e.g. decisions\proposal\Cust\T_1 becomes
        /// decisions\proposal\T_1.
        /// </summary>
        private void CheckAndRemoveCustomerFolder(string sCustomerName)
        {
            string sCustomerDir = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, PROPOSALPATH + sCustomerName);
            string sCustomerListDir = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, DECISIONLISTPATH + sCustomerName);
            if (DornenoFSO.DirectoryExists(sCustomerDir))
            {
                foreach (string sDir in DornenoFSO.GetDirectories(sCustomerDir))
                    DornenoFSO.MoveDirectory(sDir, DornenoGlobal.AssemblePath(m_App.Config.DotRoot, PROPOSALPATH + sDir.Substring(sDir.LastIndexOf(Path.DirectorySeparatorChar) + 1)));
                DornenoFSO.DeleteDirectory(sCustomerDir);
                Trace.WriteLine("Deleted " + sCustomerDir);
            }
            if (DornenoFSO.DirectoryExists(sCustomerListDir))
            {
                foreach (string sDir in DornenoFSO.GetDirectories(sCustomerListDir))
                    DornenoFSO.MoveDirectory(sDir, DornenoGlobal.AssemblePath(m_App.Config.DotRoot, DECISIONLISTPATH + sDir.Substring(sDir.LastIndexOf(Path.DirectorySeparatorChar) + 1)));
                DornenoFSO.DeleteDirectory(sCustomerListDir);
                Trace.WriteLine("Deleted " + sCustomerListDir);
            }
        }

        /// <summary>
        /// Returns false without setting the flag when the main folders could not all be created,
        /// and then nothing else runs. File migration must come before RemoveDeprecatedDirectorys,
        /// since it moves templates out of the default folders deleted afterwards.
        /// </summary>
        private bool CheckAndCreateFolders()
        { 
            if (!CreateMainDecisionDirectories())
            {
                Trace.WriteLine("Creating DM template directories failed");
                return false;
            }

            MoveTemplateFiles("defaultchaptertemplate.html", "defaultchaptertemplate_final.html", "chaptertemplate.html", PROPOSALPATH);
            MoveTemplateFiles("defaultdecisionmetadatatemplate.html", "defaultdecisionmetadatatemplate_final.html", "decisionmetadatatemplate.html", PROPOSALPATH);
            MoveTemplateFiles("defaultproposaltemplate.html", "defaultproposaltemplate_final.html", "proposaltemplate.html", PROPOSALPATH);

            MoveTemplateFiles("defaultdecisionlistchaptertemplate_concept.html", "defaultdecisionlistchaptertemplate.html", "decisionlistchaptertemplate.html", DECISIONLISTPATH);
            MoveTemplateFiles("defaultdecisionlisttemplate_concept.html", "defaultdecisionlisttemplate.html", "decisionlisttemplate.html", DECISIONLISTPATH);

            // CLEANING
            RemoveDeprecatedDirectorys();
		    if (m_App.Config.IsProfiling)
                Trace.WriteLine("Default folders exist or created");
            m_bRootFolderCreated = true;
            return true;
        }

        /// <summary>
        /// Creates decisions and each type root with its final subfolder when missing. A failed
        /// create makes the result false, but the remaining steps still run, including the OU pass
        /// over the proposal root.
        /// </summary>
        private bool CreateMainDecisionDirectories()
		{
            bool retVal = true;
            // verifies if main folder exits, otherwise it will be created. Just to be sure.
            // The subroot folders are not part of the default installation, so they have to be created
            if (!DornenoFSO.DirectoryExists(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, "decisions")))
            {
                if (!DornenoFSO.CreateDirectory(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, "decisions")))
                    retVal = false;
            }
            if (!DornenoFSO.DirectoryExists(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, PROPOSALPATH)))
            {
                if (!DornenoFSO.CreateDirectory(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, @"decisions\proposal")))
                    retVal = false;
                if (!DornenoFSO.CreateDirectory(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, @"decisions\proposal\final")))
                    retVal = false;
            }
            if (!DornenoFSO.DirectoryExists(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, DECISIONLISTPATH)))
            {
                if (!DornenoFSO.CreateDirectory(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, @"decisions\decisionlist")))
                    retVal = false;
                if (!DornenoFSO.CreateDirectory(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, @"decisions\decisionlist\final")))
                    retVal = false;
            }
            CreateOrUpdateOrganizationalUnitPath(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, PROPOSALPATH));
            return retVal;
		}

        /// <summary>
        /// Each of the three moves runs only when its source exists and its target does not, so
        /// files are never overwritten and repeated calls change nothing. For the proposal
        /// template, decisions\defaultproposaltemplate.html goes to
        /// decisions\proposal\proposaltemplate.html. Decisions\defaultproposaltemplate_final.html
        /// goes to decisions\proposal\final\proposaltemplate.html.
        /// Decisions\proposal\default\proposaltemplate.html goes to
        /// decisions\proposal\proposaltemplate.html.
        /// </summary>
        private void MoveTemplateFiles(string sFileNameOldConcept, string sFileNameOldFinal, string sFileNameNew, string sTypeOfFile)
        {
            if (DornenoFSO.FileExists(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, @"decisions\" + sFileNameOldConcept)) &&
                !DornenoFSO.FileExists(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sTypeOfFile + sFileNameNew)))
            {
                DornenoFSO.MoveFile(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, @"decisions\" + sFileNameOldConcept),
                    DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sTypeOfFile + sFileNameNew));
                Trace.WriteLine(string.Format("Moved '{0}' to '{1}", sFileNameOldConcept, sFileNameNew));
            }
            if (DornenoFSO.FileExists(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, @"decisions\" + sFileNameOldFinal)) &&
                !DornenoFSO.FileExists(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sTypeOfFile + @"final\" + sFileNameNew)))
            {
                DornenoFSO.MoveFile(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, @"decisions\" + sFileNameOldFinal),
                    DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sTypeOfFile + @"final\" + sFileNameNew));
                Trace.WriteLine(string.Format("Moved '{0}' to '{1}", sFileNameOldFinal, sFileNameNew));
            }
            if (DornenoFSO.FileExists(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sTypeOfFile + @"default\" + sFileNameNew)) &&
               !DornenoFSO.FileExists(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sTypeOfFile + sFileNameNew)))
            {
                DornenoFSO.MoveFile(DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sTypeOfFile + @"default\" + sFileNameNew),
                    DornenoGlobal.AssemblePath(m_App.Config.DotRoot, sTypeOfFile + sFileNameNew));
                Trace.WriteLine(string.Format("Moved '{0}' to '{1}", sFileNameNew, sFileNameNew));
            }
        }

        private void RemoveDeprecatedDirectorys()
        {

            string sDefaultProposalDir = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, @"decisions\proposal\default");
            string sDefaultListDir = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, @"decisions\decisionlist\default");

            //deleting default directoryies because we only want 1 default template
            if (DornenoFSO.DirectoryExists(sDefaultProposalDir))
            {
                DornenoFSO.DeleteDirectory(sDefaultProposalDir);
                Trace.WriteLine(string.Format("Deleted " + sDefaultProposalDir));
            }
            if (DornenoFSO.DirectoryExists(sDefaultListDir))
            {
                DornenoFSO.DeleteDirectory(sDefaultListDir);
                Trace.WriteLine(string.Format("Deleted " + sDefaultListDir));
            }
            return;
        }



    }
}
