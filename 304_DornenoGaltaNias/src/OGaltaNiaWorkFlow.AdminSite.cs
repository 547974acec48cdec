// The workflow as the management site's workflow designer (395) exports it and follows a deleted one to its successor,
// written from those callers. The export is the file ImportWorkflow reads back: a root DornenoWorkflow with the
// workflow's name (Name) and item type (Type: its book <type>WORKFLOWS), holding the designer's tables of the workflow.
namespace Dorneno.GaltaNias
{
	using System;
	using System.Data;
	using System.Diagnostics;
	using System.Xml;
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;

	public partial class OGaltaNiaWorkFlow
	{
		/// <summary>Writes the workflow to the file; false when it cannot be written.</summary>
		public bool ExportWorkflow(string sFilePath)
		{
			try
			{
				if (!Exists)
					return false;
				string sParent = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["IT_PARENT_KEY"]);
				XmlDocument xd = new XmlDocument();
				XmlElement xeRoot = xd.CreateElement("DornenoWorkflow");
				xeRoot.SetAttribute("Name", WorkflowName);
				xeRoot.SetAttribute("Type", sParent.EndsWith("WORKFLOWS", StringComparison.OrdinalIgnoreCase) ? sParent.Substring(0, sParent.Length - "WORKFLOWS".Length) : sParent);
				xd.AppendChild(xeRoot);
				IDornenoWorkflowDesigner designer = new DornenoWorkflowDesigner { Application = Application, ItemKey = ItemKey };
				DataSet ds = designer.Load();
				XmlDocument xdData = new XmlDocument();
				xdData.LoadXml(ds.GetXml());
				xeRoot.AppendChild(xd.ImportNode(xdData.DocumentElement, true));
				xd.Save(sFilePath);
				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return false;
			}
		}

		/// <summary>The live workflow that took the deleted one's place: the live workflow of the same name in the same book; the
		/// key given when there is none.</summary>
		public string GetActiveWorkflowKey(string sWorkflowKey)
		{
			DataTable dt = Application.ParamQuery("ITEM", "SELECT W.ITEM_KEY FROM ITEM W, ITEM D WHERE D.ITEM_KEY = {0} AND W.ITEMTYPE_KEY = 'WORKFLOW' AND W.IT_PARENT_KEY = D.IT_PARENT_KEY"
				+ " AND W.TEXT1 = D.TEXT1 AND W.ITEM_DELETED IS NULL AND W.ITEM_KEY <> D.ITEM_KEY ORDER BY W.ITEM_TIMESTAMP DESC", sWorkflowKey ?? String.Empty);
			return dt.Rows.Count == 0 ? sWorkflowKey : DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["ITEM_KEY"]);
		}
	}
}
