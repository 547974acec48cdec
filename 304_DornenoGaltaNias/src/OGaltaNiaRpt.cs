using System;
using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoRpt;

namespace Dorneno.GaltaNias
{
	/// <summary>
	/// Report Item 
	/// </summary>
	public class OGaltaNiaRpt : OGaltaNia, Dorneno.GaltaNia.IGaltaNiaRpt
	{
		private DornenoRpt.DornenoRpt m_rtpObject = null;

		public OGaltaNiaRpt() : base()
		{
		}

		/// <summary>
		/// Create new instance with a report item
		/// </summary>
		/// <param name="sItemKey">Valid itemkey?</param>
		public OGaltaNiaRpt(string sItemKey) : this(sItemKey, null)
		{
		}

		/// <summary>
		/// Create new instance for report item with context of App
		/// </summary>
		/// <param name="sItemKey">Valid itemkey?</param>
		/// <param name="app">context of app</param>
		public OGaltaNiaRpt(string sItemKey, DornenoApp.App app) : base(sItemKey, app)
		{
		}

		/// <summary>
		/// Create a new itemObject of type report
		/// </summary>
		/// <param name="rptReportType">global or personal</param>
		/// <param name="rtpObject">Report json object</param>
		/// <returns><b>true</b> - if a report was created.</returns>
		public bool NewItem(DornenoRpt.DornenoRpt.RptReportType rptReportType, DornenoRpt.DornenoRpt rtpObject)
		{
			bool retValue = false;

			try
			{
				// Any type other than Personal is created as a global report.
				string itemTypeKey = rptReportType == DornenoRpt.DornenoRpt.RptReportType.Personal ? "RPTPERSONAL" : "RPTGLOBAL";

				if (NewItem(itemTypeKey, "REPORT"))
				{
					// The given report object is kept only when the item was created, so a failed
					// create leaves the earlier object in place.
					m_rtpObject = rtpObject;
					retValue = true;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return retValue;
		}

		/// <summary>
		/// Delete a report item.
		/// </summary>
		public virtual void DeleteItem()
		{
			// The timestamp is taken before the cleanup so the delete and its notifications carry
			// the time the delete began.
			string sTimeStamp = Application.DataConn.DateToSql(DateTime.Now, true);
			try
			{
				// User selections and cache entries are keyed by the parent item; with no parent
				// there is nothing to clean up.
				if (ParentItem.Length > 0)
				{
					string session_var = "SEL_BOOK_" + ParentItem;
					string sSQL = string.Format("DELETE FROM USER_VAR WHERE SESSION_VARIABLE={0} AND SESSION_VALUE={1}",
						Application.DataConn.SqlEncode(session_var), Application.DataConn.SqlEncode(ItemKey));
					Application.DataConn.SqlExec(sSQL);
					// The cache key follows the pattern "UV|" + user name + "|" + session
					// variable, so only the current user's cached entry is removed.
					Application.Cache.InMemoryCache.Remove("UV|" + Application.User.UserName + "|" + session_var);
					CacheReset();
				}
			}
			catch (Exception ex)
			{
				// A failed cleanup is only traced; the item itself is still deleted below.
				Trace.Write(ex);
			}

			DeleteItem(sTimeStamp);
		}

		private void CacheReset()
		{
			try
			{
				if (ParentItem.Length > 0)
				{
					// Global reports reset the cache with an empty subject; personal reports use
					// TEXT2 as the subject.
					string sSubject = (0 == string.Compare(ParentItem, "RPTGLOBAL")) ? string.Empty : DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT2"]);
					Application.Cache.CacheReset(Application.Cache.CacheDepends(ParentItem), sSubject, string.Empty);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Send ItemChange messages and delete item for notify listeners
		/// </summary>
		/// <param name="sTimeStamp"></param>
		public virtual void DeleteItem(string sTimeStamp)
		{
			base.DeleteItem(sTimeStamp);
		}

		/// <summary>
		/// Get field objects that represent the item fields.
		/// </summary>
		/// <returns>Item formfields</returns>
		public override EvdaBex.DornenoProfile FormFields
		{
			get
			{
				if (!Exists)
				{
					return null;
				}

				if (null == m_FormFields)
				{
					m_FormFields = base.FormFields;

					if (null != m_FormFields)
					{
						m_FormFields.AddField("ITEMTYPE_KEY2");
						m_FormFields.AddField("NUM2");
						m_FormFields.AddField("TEXT6");
					}
				}
				return m_FormFields;
			}
		}

		/// <summary>
		/// Read the properties of this item into the fields
		/// </summary>
		/// <returns></returns>
		protected override bool FetchItemData()
		{
			return base.FetchItemData();
		}

		/// <summary>
		/// Write the properties of this item into the DataConnection
		/// </summary>
		public override void Commit()
		{
			// A changed TEXT1 resets the cache before anything else in the commit runs.
			if (ItemFieldChanged("TEXT1"))
			{
				CacheReset();
			}

			// The stored report JSON is rewritten at most once per commit, covering both the
			// template change before base.Commit and the layout type change after it.
			bool bResaveJson = false;
			// Only full layouts carry a template key and need TEXT1 stripped of characters that
			// are not allowed in directory names.
			if ((DornenoRptLayout.DornenoLayoutType)DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM2"]) == DornenoRptLayout.DornenoLayoutType.FullLayout)
			{
				ItemDataRow["TEXT1"] = DornenoGlobal.StripIlligalDirChars(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]));
				// The comparison ignores case, so a template key that differs only in letter case
				// does not trigger a resave.
				if (0 != string.Compare(RptObject.Layout.TemplateKey, DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT6"]), true))
				{
					bResaveJson = true;
					RptObject.Layout.TemplateKey = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT6"]);
				}
			}

			// The original row value is read so the item type cannot be changed through the form,
			// which shows it read-only; an empty original leaves the current value in place.
			string itemtype = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMTYPE_KEY2", DataRowVersion.Original]);

			if (itemtype.Length > 0) //never nulls
			{
				ItemDataRow["ITEMTYPE_KEY2"] = itemtype; //restore "old" value, disabled by CreatorKeyRO="1"
			}

			base.Commit();

			// NUM2 holds the layout type as its integer value; when it differs from the loaded
			// report object, layout type and scheduled flag are copied from the row after the base
			// commit has written it.
			if (DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM2"]) != (int)RptObject.Layout.LayoutType)
			{
				RptObject.Layout.LayoutType = (DornenoRptLayout.DornenoLayoutType)DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM2"]);
				RptObject.Layout.IsScheduled = DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL3"]);
				bResaveJson = true;
			}

			if (bResaveJson)
			{
				RptObject.SaveToItem();
			}
		}

		/// <summary>
		/// Set the formfield properties
		/// </summary>
		/// <param name="drField">DataRow for the formfieldinfo</param>
		/// <param name="sFieldName">FieldName</param>
		public override void SetFormFieldProperties(DataRow drField, string sFieldName)
		{
			try
			{
				// Field info tables may lack DECOSSTRING; DESCRIPTION then receives the label
				// text.
				string decosstringColumn = "DECOSSTRING";
				if (!drField.Table.Columns.Contains(decosstringColumn))
				{
					decosstringColumn = "DESCRIPTION";
				}

				switch (sFieldName)
				{
					case "TEXT1":
						drField["READONLY"] = "0";
						drField["USED_LEN"] = 250;
						break;

					case "ITEMTYPE_KEY2":
						drField["READONLY"] = "1";
						drField["SHOW_IN_FORM"] = "1";
						drField["DISPLAY_WIDTH_FORM"] = 20;
						drField[decosstringColumn] = Application.LoadString("REPORT_ITEMTYPE");
						string sPlural = Application.GetDornenoStringFromTable("ITEMTYPE", DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMTYPE_KEY2"]), "PLURAL");
						// Ampersands are removed from the plural type name, and its first letter
						// is made upper case.
						sPlural = DornenoGlobal.FirstUpper(sPlural.Replace("&", string.Empty));
						drField["DEFAULTVALUE"] = "@display:" + sPlural;
						drField["DEFAULT_IS_MACRO"] = "1";
						break;

					case "SUBJECT2":
						drField["SHOW_IN_FORM"] = "0";
						drField["SHOW_IN_LIST"] = "0";
						break;

					case "NUM2":
						drField["TABLE_KEY"] = "OVERVIEWLAYOUTTYPE";
						drField["SHOW_IN_FORM"] = "1";
						drField["DISPLAY_WIDTH_FORM"] = 20;
						drField[decosstringColumn] = Application.LoadString("REPORT_REPORTTYPE");
						drField["TABLEVALUES"] = "1";
						drField["MAX_ONE_TABLEVALUE"] = "1";
						break;

					case "TEXT6":
						drField["TABLE_KEY"] = "DOCUMENTTEMPLATE";
						drField["TABLEVALUES"] = "1";
						drField["MAX_ONE_TABLEVALUE"] = "1";
						drField[decosstringColumn] = Application.LoadString("REPORT_TEMPLATE");
						drField["READONLY"] = "0";
						drField["SHOW_IN_FORM"] = "0";
						// The template field is shown only for layouts that produce documents,
						// namely one document per row or full layout.
						DornenoRptLayout.DornenoLayoutType layouttype = (DornenoRptLayout.DornenoLayoutType)DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM2"]);
						if (layouttype == DornenoRptLayout.DornenoLayoutType.OneDocumentPerRow || layouttype == DornenoRptLayout.DornenoLayoutType.FullLayout)
						{
							drField["SHOW_IN_FORM"] = "1";
							drField["DISPLAY_WIDTH_FORM"] = 50;
							
						}
						break;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Get Reportrpt object.
		/// </summary>
		/// <returns>rpt object</returns>
		public DornenoRpt.DornenoRpt RptObject
		{
			get
			{
				// The report object is loaded lazily and only for an existing item; if the item
				// does not exist, null is returned.
				if ((null == m_rtpObject) && Exists)
				{
					m_rtpObject = new DornenoRpt.DornenoRpt(Application);
           if (DisplayContext.Contains("WindowName"))
           {
              //The complete report object is very large, only load top level when used in the search window.
              m_rtpObject.LoadOnlyTopLevel = true;
           }

					m_rtpObject.FromKey(ItemKey);
				}
				return m_rtpObject;
			}
			set
			{
				m_rtpObject = value;
			}
		}
	}
}
