// The workflow's standard computer actions (IDefaultComputerAction), run by the MideTec site's DefaultComputerActions
// web service (011) for a step: the answer to an item, an HTML mailing of an item (or of a new item made from it), a
// field set on an item, a new item with a workflow started on it. Merging a Word template is not served here (no
// merge engine: the action answers false).
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public class DefaultComputerAction : IDefaultComputerAction
	{
		public App Application { get; set; }

		/// <summary>The answer document in the target book (a name or key), linked below the source item; its key, "" when none was made.</summary>
		public string CreateAnswer(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sTargetBook, string sTemplateKey)
		{
			IGaltaNiaDocument diAnswer = Application.Item.CreateAnswerItem(sSourceItemKey, sTargetBook, null, !string.IsNullOrEmpty(sTemplateKey), null, null);
			return diAnswer != null && diAnswer.Exists ? diAnswer.ItemKey : string.Empty;
		}

		public bool MergeWithTemplate(string sComputeractionLinkInstance, string sComputerActionPath, string sItemKey, string sTemplateKey)
		{
			Trace.WriteLine("No merge engine here: template " + sTemplateKey + " is not merged with " + sItemKey);
			return false;
		}

		/// <summary>Sends the e-mail template to the source item's recipients (its addresses and contacts).</summary>
		public bool CreateHtmlEmailing(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sEmailTemplateKey, string sFrom, string sSubject, bool bIncludeFile, string sReplyTo)
		{
			IGaltaNia diSource = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSourceItemKey, Application);
			if (diSource == null || !diSource.Exists)
				return false;
			DornenoHtmlEmailing mailing = new DornenoHtmlEmailing(Application, sEmailTemplateKey, sFrom, sSubject, sReplyTo ?? string.Empty, bIncludeFile);
			mailing.AddMainItem(diSource);
			mailing.AddRecipientsFromMainItem();
			return mailing.Send(true);
		}

		/// <summary>A new item in the book, with the source item's fields, is mailed as CreateHtmlEmailing mails an item.</summary>
		public bool CreateNewItemAndHtmlEmailing(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sBookKey, string sEmailTemplateKey, string sFrom, string sSubject, bool bIncludeFile, string sReplyTo)
		{
			IGaltaNia diNew = NewItemFromSource(sSourceItemKey, sBookKey);
			return diNew != null && CreateHtmlEmailing(sComputeractionLinkInstance, sComputerActionPath, diNew.ItemKey, sEmailTemplateKey, sFrom, sSubject, bIncludeFile, sReplyTo);
		}

		/// <summary>Sets the field (column) of the source item to the value, a macro of the item (its file-name macro) evaluated first.</summary>
		public bool ChangeItemFieldValue(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sFieldToSet, object oValueToSet, bool bIsMacroValue)
		{
			IGaltaNia di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSourceItemKey, Application);
			string sColumn = DornenoGlobal.TranslateItemField(sFieldToSet);
			if (di == null || !di.Exists || !di.ItemDataRow.Table.Columns.Contains(sColumn))
				return false;
			double dblUnused = 0;
			object oValue = bIsMacroValue ? new DornenoMacro(Application).EvalItemMathMacro(DornenoGlobal.ConvertNullAndTrim(oValueToSet), di, ref dblUnused) : oValueToSet;
			di.ItemDataRow[sColumn] = DornenoGlobal.Parse(sColumn, oValue);
			di.Commit();
			return true;
		}

		/// <summary>A new item in the book, with the source item's fields, on which the workflow is started.</summary>
		public bool CreateItemAndStartWorkflow(string sComputeractionLinkInstance, string sComputerActionPath, string sSourceItemKey, string sBookKey, string sWorkflowToStart)
		{
			IGaltaNia diNew = NewItemFromSource(sSourceItemKey, sBookKey);
			if (diNew == null)
				return false;
			Dorneno.DornenoApp.WorkFlow.WorkflowLinkError error;
			string sInstance = diNew.LinkAutomaticWorkflow(sWorkflowToStart, out error);
			return !string.IsNullOrEmpty(sInstance);
		}

		private IGaltaNia NewItemFromSource(string sSourceItemKey, string sBookKey)
		{
			string sItemType = Application.Item.GetItemType2(sBookKey);
			IGaltaNia diNew = string.IsNullOrEmpty(sItemType) ? null : GaltaNia.GaltaNia.GetIGaltaNiaFromType(sItemType);
			if (diNew == null)
				return null;
			diNew.Application = Application;
			if (!diNew.NewItem(sBookKey, sItemType))
				return null;
			IGaltaNia diSource = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sSourceItemKey, Application);
			if (diSource != null && diSource.Exists)
				diNew.CopyFieldsFromSource(diSource, string.Empty, true);
			diNew.Commit();
			return diNew;
		}
	}
}
