// The case type's workflow as the synchronisation builds it: PublishedCaseType calls ZtcWorkflow.CreateWorkflow and the
// case document workflow derives from it; no file declares it, so it is written from those callers: the workflow's XML
// (WorkflowXml) is written to a file and imported into a new workflow item, which the case type's mapping then names.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.Ztc.D5SyncCore.WorkflowEntities;
using GaltaNiaWorkFlow = Dorneno.GaltaNias.OGaltaNiaWorkFlow;

namespace Dorneno.Ztc.D5SyncCore
{
    public class ZtcWorkflow
    {
        /// <summary>The workflow of the case type book, made from the published case type with its status and result
        /// tables; sWorkflowId is the new workflow's key, which the case type's mapping keeps. Null when it could not be made.</summary>
        public static IGaltaNiaWorkFlow CreateWorkflow(IGaltaNiaContainer dicCaseType, XmlDocument xmlCaseType, string sStatusTableKey, string sResultTableKey, ref string sWorkflowId)
        {
            try
            {
                App app = dicCaseType.Application;
                string sCaseTypeVersionId = Global.GetAttributeValue(xmlCaseType.SelectSingleNode("/CaseType").Attributes, "VersionId");
                WorkflowXml.DornenoApp = app;
                WorkflowXml.CaseType = dicCaseType;
                var sbWorkflowXml = new StringBuilder();
                WorkflowXml.PrepareWorkflowXml(dicCaseType, sCaseTypeVersionId, xmlCaseType, sStatusTableKey, sResultTableKey, sbWorkflowXml);
                string sFile = WriteWorkflowXmlToFile(sbWorkflowXml, sCaseTypeVersionId + ".xml", app);
                if (string.IsNullOrEmpty(sFile))
                    return null;
                IGaltaNiaWorkFlow diWorkflow = new GaltaNiaWorkFlow(string.Empty, app);
                string sResult = diWorkflow.ImportWorkflow(sFile);
                File.Delete(sFile);
                if (string.Compare(sResult, "IMPORT_SUCCESS", true) != 0)
                {
                    Trace.WriteLine("Importing the case type's workflow failed: " + sResult);
                    return null;
                }
                diWorkflow.ItemDataRow["IT_EXTID"] = sCaseTypeVersionId;
                diWorkflow.Commit();
                sWorkflowId = diWorkflow.ItemKey;
                MappingField.UpdateCaseTypeWorkflow(sCaseTypeVersionId, sWorkflowId);
                return diWorkflow;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }

        /// <summary>Writes a workflow's XML to a file of that name in the application's temp folder; empty when there is no
        /// XML or it could not be written.</summary>
        protected static string WriteWorkflowXmlToFile(StringBuilder sbWorkflowXml, string sFileName, App app)
        {
            try
            {
                if (sbWorkflowXml == null || sbWorkflowXml.Length == 0)
                    return string.Empty;
                string sDir = string.IsNullOrEmpty(app.Config.TempPath) ? Path.GetTempPath() : app.Config.TempPath;
                string sFile = Path.Combine(sDir, string.Join("_", sFileName.Split(Path.GetInvalidFileNameChars())));
                File.WriteAllText(sFile, sbWorkflowXml.ToString(), Encoding.UTF8);
                return sFile;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return string.Empty;
        }
    }
}
