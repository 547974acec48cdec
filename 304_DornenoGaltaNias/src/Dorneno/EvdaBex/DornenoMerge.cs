// The engine's mail merge: gathers an item's field values as merge data and fills a template (a Word OpenXml template
// through 204's merge, a Rich Text template or block by its merge fields), or writes the data for a merge on the client.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.OpenXml;

namespace Dorneno.EvdaBex
{
	public class DornenoMerge
	{
		/// <summary>Asks for the value of a merge field that the item does not hold (for instance a scan page number).</summary>
		public delegate void MergeFieldValueEventHandler(string sItemColumnName, ref string sResult);

		public event MergeFieldValueEventHandler MergeFieldValueEvent;

		private const string MERGETABLE = "MERGEDATA";

		/// <summary>The macros a merge field may apply to its field ("MACRO(FIELD)"), which the DDC service offers the client. No
		/// file names one: the merge takes the field's value as it is (RemoveMacroFromMergeField), so none is offered.</summary>
		public static readonly string[] MERGEFIELDMACROS = new string[0];
		private readonly IGaltaNiaTemplate m_diTemplate;
		private readonly IGaltaNiaTemplateBlock m_diBlock;
		private DornenoProfile m_dpProfile;
		private readonly List<IGaltaNia> m_lstItems = new List<IGaltaNia>();

		public DornenoMerge()
		{
			MergeDataSet = new DataSet();
			MergeDataSet.Tables.Add(MERGETABLE);
		}

		public DornenoMerge(IGaltaNiaTemplate diTemplate) : this()
		{
			m_diTemplate = diTemplate;
			Application = diTemplate.Application;
		}

		public DornenoMerge(IGaltaNiaTemplateBlock diBlock) : this()
		{
			m_diBlock = diBlock;
			Application = diBlock.Application;
		}

		public App Application { get; set; }

		/// <summary>The merge data: one row per item added.</summary>
		public DataSet MergeDataSet { get; private set; }

		/// <summary>Where CreateMergeFile writes the data: XML for a .xml name, else a tab-separated data source.</summary>
		public string MergeDataFile { get; set; }

		private DataTable MergeTable
		{
			get { return MergeDataSet.Tables[0]; }
		}

		/// <summary>The item's form fields: a merge field named by a field's macro (e.g. "SIGNDT()") takes that field's value.</summary>
		public void LoadProfile(DornenoProfile dpFormFields)
		{
			m_dpProfile = dpFormFields;
		}

		/// <summary>Adds a row with the item's field values.</summary>
		public void AddItemToMergeData(IGaltaNia diItem)
		{
			if (diItem == null || diItem.ItemDataRow == null)
				return;
			DataRow drItem = diItem.ItemDataRow;
			foreach (DataColumn dc in drItem.Table.Columns)
			{
				if (!MergeTable.Columns.Contains(dc.ColumnName))
					MergeTable.Columns.Add(dc.ColumnName, typeof(string));
			}
			DataRow dr = MergeTable.NewRow();
			foreach (DataColumn dc in drItem.Table.Columns)
				dr[dc.ColumnName] = DornenoGlobal.ConvertNullAndTrim(drItem[dc]);
			MergeTable.Rows.Add(dr);
			m_lstItems.Add(diItem);
		}

		/// <summary>
		/// Gives every merge field that the template or block uses a value in each row: the item's field, the field of the
		/// profile macro of that name, else what MergeFieldValueEvent answers; a field BLOCK_NAME gets the template block
		/// NAME filled with the row.
		/// </summary>
		public void ParseTemplateBlocks()
		{
			List<string> lstFields = TemplateFields();
			if (m_diBlock != null)
				lstFields.Add("BLOCK_" + m_diBlock.BlockName);
			foreach (string sField in lstFields)
			{
				if (MergeTable.Columns.Contains(sField))
					continue;
				MergeTable.Columns.Add(sField, typeof(string));
				for (int i = 0; i < MergeTable.Rows.Count; i++)
				{
					DataRow dr = MergeTable.Rows[i];
					if (sField.StartsWith("BLOCK_", StringComparison.OrdinalIgnoreCase))
						dr[sField] = m_diBlock != null ? string.Empty : BlockValue(sField.Substring(6), dr);
					else
						dr[sField] = FieldValue(sField, m_lstItems[i]);
				}
			}
		}

		/// <summary>Fills the template with the first row of merge data into sOutputFile.</summary>
		public bool Merge(string sOutputFile)
		{
			if (m_diTemplate == null || MergeTable.Rows.Count == 0)
				return false;
			string sExt = Path.GetExtension(m_diTemplate.TemplateFileName);
			string sTemplateFile = LocalTemplateFile(sExt, out bool bTemp);
			try
			{
				DataRow dr = MergeTable.Rows[0];
				var ccTemplate = EvtaDorlateFile.GetInstance(sExt, true) as OpenXmlContentControlTemplate;
				var oxTemplate = EvtaDorlateFile.GetInstance(sExt, false) as OpenXmlTemplate;
				if (ccTemplate != null && m_diTemplate.IsContentControlTemplate)
					return ccTemplate.MergeRow(sTemplateFile, sOutputFile, dr, new Hashtable());
				if (oxTemplate != null)
					return oxTemplate.MergeRow(sTemplateFile, sOutputFile, dr);
				string sContent = File.ReadAllText(sTemplateFile, Encoding.Default);
				if (sContent.StartsWith(@"{\rtf"))
					sContent = MergeRtf(sContent, dr, false);
				File.WriteAllText(sOutputFile, sContent, Encoding.Default);
				return true;
			}
			finally
			{
				if (bTemp)
					System.IO.DornenoFso.DeleteFile(sTemplateFile);
			}
		}

		/// <summary>Writes the merge data to MergeDataFile, for a merge on the client or by an outside generator.</summary>
		public void CreateMergeFile()
		{
			if (string.Compare(Path.GetExtension(MergeDataFile), ".xml", true) == 0)
			{
				MergeDataSet.WriteXml(MergeDataFile);
				return;
			}
			var sb = new StringBuilder();
			var lstNames = new List<string>();
			foreach (DataColumn dc in MergeTable.Columns)
				lstNames.Add(dc.ColumnName);
			sb.AppendLine(string.Join("\t", lstNames.ToArray()));
			foreach (DataRow dr in MergeTable.Rows)
			{
				var lstValues = new List<string>();
				foreach (DataColumn dc in MergeTable.Columns)
					lstValues.Add(DornenoGlobal.ConvertNullAndTrim(dr[dc]).Replace("\t", " ").Replace("\r\n", "\v").Replace("\n", "\v"));
				sb.AppendLine(string.Join("\t", lstValues.ToArray()));
			}
			File.WriteAllText(MergeDataFile, sb.ToString(), Encoding.Default);
		}

		/// <summary>A content control's tag may name a macro applied to a field, "MACRO(FIELD)": the field's name.</summary>
		public static string RemoveMacroFromMergeField(string sMergeField)
		{
			int iOpen = sMergeField.IndexOf('(');
			if (iOpen >= 0 && sMergeField.EndsWith(")") && sMergeField.Length - iOpen > 2)
				return sMergeField.Substring(iOpen + 1, sMergeField.Length - iOpen - 2).Trim();
			return sMergeField;
		}

		/// <summary>The content controls of the file that changed fields feed: one row, a column per control tag.</summary>
		public DataRow UpdateContentControlFromItemData(string sFile, DataRow drChanged)
		{
			var dt = new DataTable(MERGETABLE);
			DataRow dr = dt.NewRow();
			dt.Rows.Add(dr);
			Hashtable htFields = new OpenXmlContentControlTemplate().GetContentControlFieldValues(sFile);
			foreach (DictionaryEntry de in htFields)
			{
				string sTag = DornenoGlobal.ConvertNullAndTrim(de.Key);
				string sField = RemoveMacroFromMergeField(sTag);
				if (sTag.Length == 0 || dt.Columns.Contains(sTag) || !drChanged.Table.Columns.Contains(sField))
					continue;
				dt.Columns.Add(sTag, typeof(string));
				dr[sTag] = DornenoGlobal.ConvertNullAndTrim(drChanged[sField]);
			}
			return dr;
		}

		/// <summary>Adds the file's custom properties that name a field of the item, with the item's value.</summary>
		public void AddCustomPropFieldsToMergeData(string sFile, DataRow drMerge, IGaltaNia diItem)
		{
			Hashtable htProperties = new OpenXmlContentControlTemplate().GetAllCustomProperties(sFile);
			if (htProperties == null || diItem == null || diItem.ItemDataRow == null)
				return;
			foreach (DictionaryEntry de in htProperties)
			{
				string sName = DornenoGlobal.ConvertNullAndTrim(de.Key);
				if (sName.Length == 0 || drMerge.Table.Columns.Contains(sName) || !diItem.ItemDataRow.Table.Columns.Contains(sName))
					continue;
				drMerge.Table.Columns.Add(sName, typeof(string));
				drMerge[sName] = DornenoGlobal.ConvertNullAndTrim(diItem.ItemDataRow[sName]);
			}
		}

		private string FieldValue(string sField, IGaltaNia diItem)
		{
			string sResult = string.Empty;
			DornenoField dfMacro = m_dpProfile == null ? null : m_dpProfile.GetMacroField(sField);
			if (dfMacro != null && diItem.ItemDataRow.Table.Columns.Contains(dfMacro.Field))
				return DornenoGlobal.ConvertNullAndTrim(diItem.ItemDataRow[dfMacro.Field]);
			MergeFieldValueEvent?.Invoke(sField, ref sResult);
			return sResult ?? string.Empty;
		}

		private string BlockValue(string sBlockName, DataRow dr)
		{
			var diBlock = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("TEMPLATEBLOCK") as IGaltaNiaTemplateBlock;
			if (diBlock == null)
				return string.Empty;
			diBlock.Application = Application;
			diBlock.BlockName = sBlockName;
			return diBlock.ParseBlockWithRow(dr);
		}

		/// <summary>The merge fields of the template's file or of the block's content.</summary>
		private List<string> TemplateFields()
		{
			var lstFields = new List<string>();
			if (m_diBlock != null)
			{
				lstFields.AddRange(EvtaDorlateBlockParser.GetFields(m_diBlock.BlockContent));
			}
			else if (m_diTemplate != null)
			{
				string sExt = Path.GetExtension(m_diTemplate.TemplateFileName);
				string sFile = LocalTemplateFile(sExt, out bool bTemp);
				try
				{
					if (File.Exists(sFile))
					{
						var ccTemplate = EvtaDorlateFile.GetInstance(sExt, true) as OpenXmlContentControlTemplate;
						var oxTemplate = EvtaDorlateFile.GetInstance(sExt, false) as OpenXmlTemplate;
						string sFields = oxTemplate != null ? oxTemplate.GetFields(sFile) : string.Empty;
						if (ccTemplate != null)
						{
							foreach (DictionaryEntry de in ccTemplate.GetContentControlFieldValues(sFile))
								sFields += "|" + de.Key;
						}
						if (oxTemplate == null && ccTemplate == null)
							sFields = string.Join("|", EvtaDorlateBlockParser.GetFields(File.ReadAllText(sFile, Encoding.Default)).ToArray());
						foreach (string sField in sFields.Split('|'))
						{
							if (sField.Length > 0 && !lstFields.Contains(sField))
								lstFields.Add(sField);
						}
					}
				}
				finally
				{
					if (bTemp)
						System.IO.DornenoFso.DeleteFile(sFile);
				}
			}
			return lstFields;
		}

		/// <summary>The template's file on disk: with database storage a temporary copy (bTemp).</summary>
		private string LocalTemplateFile(string sExt, out bool bTemp)
		{
			bTemp = false;
			var diBlob = m_diTemplate as IGaltaNiaBlob;
			if (Application != null && Application.Config.DatabaseFileStorageEnabled && diBlob != null)
			{
				string sTemp = System.IO.EvtaDorFile.GetTempFileName(Application.Config.TempPath, sExt);
				diBlob.DatabaseBlob.WriteDefaultToDisk(sTemp);
				bTemp = true;
				return sTemp;
			}
			return m_diTemplate.TemplateFilePath;
		}

		/// <summary>Replaces the Rich Text merge fields ({\field{\*\fldinst MERGEFIELD NAME}{\fldrslt ...}}) by the row's values.</summary>
		internal static string MergeRtf(string sRtf, DataRow dr, bool bKeepFields)
		{
			if (bKeepFields)
				return sRtf;
			return EvtaDorlateBlockParser.RtfMergeField.Replace(sRtf, m =>
			{
				string sField = m.Groups[1].Value.Trim('"');
				return dr.Table.Columns.Contains(sField) ? RtfEncode(DornenoGlobal.ConvertNullAndTrim(dr[sField])) : m.Value;
			});
		}

		private static string RtfEncode(string sText)
		{
			var sb = new StringBuilder();
			foreach (char c in sText)
			{
				if (c == '\\' || c == '{' || c == '}')
					sb.Append('\\').Append(c);
				else if (c == '\n')
					sb.Append(@"\par ");
				else if (c == '\r')
					continue;
				else if (c > 127)
					sb.Append(@"\u").Append((int)(short)c).Append('?');
				else
					sb.Append(c);
			}
			return sb.ToString();
		}
	}

	/// <summary>Fills a template block (plain text with &lt;FIELD&gt; macros, or Rich Text with merge fields) with a merge row.</summary>
	public class EvtaDorlateBlockParser
	{
		internal static readonly Regex RtfMergeField = new Regex(@"\{\\field\s*\{\\\*\\fldinst[^{}]*?MERGEFIELD\s+(""[^""]+""|[^\s\\{}]+)[^{}]*\}\s*(\{\\fldrslt\s*(\{[^{}]*\}|[^{}])*\})?\s*\}", RegexOptions.IgnoreCase);
		private static readonly Regex s_rxMacro = new Regex(@"<([A-Za-z_][A-Za-z0-9_]*)>");

		public App App { get; set; }

		/// <summary>True when Word merges the result on the client: the Rich Text merge fields are left in place.</summary>
		public bool DotMerge { get; set; }

		public string ParseBlockItem(IGaltaNiaTemplateBlock diBlock, DataRow dr)
		{
			string sContent = diBlock.BlockContent ?? string.Empty;
			if (sContent.StartsWith(@"{\rtf"))
				return DornenoMerge.MergeRtf(sContent, dr, DotMerge);
			return s_rxMacro.Replace(sContent, m => dr.Table.Columns.Contains(m.Groups[1].Value) ? DornenoGlobal.ConvertNullAndTrim(dr[m.Groups[1].Value]) : m.Value);
		}

		/// <summary>The fields that a block or a Rich Text template uses, each once.</summary>
		public static List<string> GetFields(string sContent)
		{
			var lstFields = new List<string>();
			Regex rx = (sContent ?? string.Empty).StartsWith(@"{\rtf") ? RtfMergeField : s_rxMacro;
			foreach (Match m in rx.Matches(sContent ?? string.Empty))
			{
				string sField = m.Groups[1].Value.Trim('"');
				if (!lstFields.Contains(sField))
					lstFields.Add(sField);
			}
			return lstFields;
		}
	}
}
