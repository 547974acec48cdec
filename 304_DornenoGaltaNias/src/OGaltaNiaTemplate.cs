namespace Dorneno.GaltaNias
{
	using System;
	using System.Data;
	using System.IO;
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	/// <summary>
	/// A document template: a BLOB item in the template book (DOCUMENTTEMPLATE). Its file is the template, TEXT1 its name
	/// (set from the file name when it is stored); the item profiles and books that may use it are its ITEMPROFILEREL rows (CONTAINER_KEY, CHILD_KEY).
	/// </summary>
	public partial class OGaltaNiaTemplate : OGaltaNiaBlob, IGaltaNiaTemplate
	{
		public OGaltaNiaTemplate() : base() { }

		public OGaltaNiaTemplate(string sItemKey) : this(sItemKey, null) { }

		public OGaltaNiaTemplate(string sItemKey, App app) : base(sItemKey, app) { }

		public string TemplateName
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]); }
		}

		/// <summary>The template's file name (SUBJECT2), e.g. "Letter.dotx".</summary>
		public string TemplateFileName
		{
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT2"]); }
		}

		public string TemplateFilePath
		{
			get { return FileName; }
		}

		/// <summary>The extension of a document made from it: a Word template (.dot, .dotx, .dotm) gives its document form.</summary>
		public string OutputFileExtension
		{
			get
			{
				string sExt = Path.GetExtension(TemplateFileName).ToLowerInvariant();
				switch (sExt)
				{
					case ".dot": return ".doc";
					case ".dotx": return ".docx";
					case ".dotm": return ".docm";
					default: return sExt;
				}
			}
		}

		public bool IsWVDTemplate
		{
			get { return string.Compare(Path.GetExtension(TemplateFileName), ".WVD", true) == 0; }
		}

		/// <summary>An OpenXml template with content controls, whose fields are kept in step with the item.</summary>
		public bool IsContentControlTemplate
		{
			get
			{
				var oTemplate = EvtaDorlateFile.GetInstance(Path.GetExtension(TemplateFileName), true) as Dorneno.OpenXml.OpenXmlContentControlTemplate;
				string sFile = TemplateFilePath;
				if (oTemplate == null || sFile.Length == 0)
					return false;
				if (Application.Config.DatabaseFileStorageEnabled)
				{
					sFile = System.IO.EvtaDorFile.GetTempFileName(Application.Config.TempPath, Path.GetExtension(TemplateFileName));
					DatabaseBlob.WriteDefaultToDisk(sFile);
				}
				try
				{
					return File.Exists(sFile) && oTemplate.GetContentControlFieldValues(sFile).Count > 0;
				}
				finally
				{
					if (Application.Config.DatabaseFileStorageEnabled)
						System.IO.DornenoFso.DeleteFile(sFile);
				}
			}
		}

		public bool IsExternalTemplate()
		{
			return Application.Config.IsExternalTemplate(TemplateFileName);
		}

		/// <summary>A template that the server can't merge itself (no OpenXml merge, no outside generator) is merged on the client.</summary>
		public bool CanUseClientMerge()
		{
			return EvtaDorlateFile.GetInstance(Path.GetExtension(TemplateFileName), false) == null
				&& !Application.Config.IsExternalServerSideTemplate(TemplateFileName);
		}

		/// <summary>The generator plug-in beside the program for a server-side external template; null when there is none.</summary>
		public IDornenoFileGenerator CreateExternalFileGenerator()
		{
			if (!Application.Config.IsExternalServerSideTemplate(TemplateFileName))
				return null;
			return DornenoObjectManager.InstantiatePluggableObject(typeof(IDornenoFileGenerator)) as IDornenoFileGenerator;
		}

		/// <summary>The templates (files: ITEM_KEY, TEXT1 their names) that stand in the folder.</summary>
		public DataSet GetTemplates(string sTemplateFolderKey)
		{
			return ParamSql.Query(Application, "TEMPLATES", "SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE IT_PARENT_KEY = @p0 AND ITEMTYPE_KEY = 'BLOB' AND ITEM_DELETED IS NULL ORDER BY TEXT1", sTemplateFolderKey).DataSet;
		}

		public bool IsAvailableInProfile(string sItemProfileKey)
		{
			return ParamSql.FirstString(Application, "SELECT CHILD_KEY FROM ITEMPROFILEREL WHERE CONTAINER_KEY = @p0 AND CHILD_KEY = @p1", sItemProfileKey, ItemKey).Length > 0;
		}

		public bool IsAvailableInBook(string sBookKey)
		{
			return ParamSql.FirstString(Application, "SELECT CHILD_KEY FROM ITEMPROFILEREL WHERE CONTAINER_KEY = @p0 AND CHILD_KEY = @p1", sBookKey, ItemKey).Length > 0;
		}

		public bool NewItem(string sParentKey, string sTemplateName, string sItemType, string sFileName, string sPath, bool bCommit)
		{
			if (!NewItem(string.IsNullOrEmpty(sParentKey) ? "DOCUMENTTEMPLATE" : sParentKey, "BLOB"))
				return false;
			ItemDataRow["TEXT1"] = sTemplateName ?? string.Empty;
			ItemDataRow["SUBJECT2"] = string.IsNullOrEmpty(sPath) ? sFileName ?? string.Empty : Path.Combine(sPath, sFileName ?? string.Empty);
			ItemDataRow["ITEMTYPE_KEY2"] = sItemType ?? string.Empty;
			if (bCommit)
				Commit();
			return true;
		}

		public bool NewItem(string sTemplateName)
		{
			return NewItem(string.Empty, sTemplateName, string.Empty, string.Empty, string.Empty, true);
		}

		bool IGaltaNiaTemplate.NewItem(string sTemplateName, string sItemType)
		{
			return NewItem(string.Empty, sTemplateName, sItemType, string.Empty, string.Empty, true);
		}

		/// <summary>The live template of that name (TEXT1); null when there is none.</summary>
		public static IGaltaNiaTemplate GetItemFromTemplateDescription(string sTemplateName, string sItemType, App app)
		{
			string sKey = ParamSql.FirstString(app, "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = 'DOCUMENTTEMPLATE' AND ITEMTYPE_KEY = 'BLOB' AND TEXT1 = @p0 AND ITEM_DELETED IS NULL", sTemplateName);
			return sKey.Length > 0 ? new OGaltaNiaTemplate(sKey, app) : null;
		}

		/// <summary>The live template of that file name (SUBJECT2) in the book given; null when there is none.</summary>
		public static OGaltaNiaTemplate GetItemFromTemplate(string sTemplateFileName, App app, string sParentKey)
		{
			string sKey = ParamSql.FirstString(app, "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = @p0 AND ITEMTYPE_KEY = 'BLOB' AND SUBJECT2 = @p1 AND ITEM_DELETED IS NULL", sParentKey, sTemplateFileName);
			return sKey.Length > 0 ? new OGaltaNiaTemplate(sKey, app) : null;
		}
	}
}
