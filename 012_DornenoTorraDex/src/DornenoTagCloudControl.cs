/*
 * Builds a tag cloud from the current search results and narrows those results to one clicked
 * cloud entry. CollectData fills the shared TagCloudItems instance, which odsCloud_ObjectCreating
 * hands to the cloud's data source, and stores each entry's key list in session. On postback,
 * ProcessPagePostback reads the chosen index, and FilterData turns the matching session entry into
 * a new, smaller result set under a fresh session key.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
#region Dorneno Libraries
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex.FullTextControls;
using VRK.Controls;
#endregion

namespace Dorneno.TorraDex
{
	public class DornenoTagCloudControl : VisualControl
	{
		private TagCloudItems m_tci;
		/// <summary>
		/// Created lazily so that the data source and CollectData share one instance per control.
		/// </summary>
		private TagCloudItems tci
		{
			get
			{
				if (m_tci == null)
				{
					m_tci = new TagCloudItems(Common.DornenoApp);
				}
				return m_tci;
			}
		}

		// The Visual controls on this page:
		protected System.Web.UI.WebControls.HiddenField hfSessionState;
		protected System.Web.UI.WebControls.ObjectDataSource odsCloud;
		protected VRK.Controls.Cloud c1;

		protected void Page_Init(object sender, EventArgs e)
		{
			HiddenSessionStateField = hfSessionState;
			odsCloud.SelectMethod = "GetItems";
			c1.DataTitleFormatString = this.MultipleResultsTooltip;
			c1.DataTitleSingularFormatString = this.SingleResultTooltip;
		}

		protected void odsCloud_ObjectCreating(object sender, System.Web.UI.WebControls.ObjectDataSourceEventArgs e)
		{
			// Supplies the already filled instance, so the data source's GetItems runs on the
			// cloud data collected here.
			e.ObjectInstance = tci;
		}
		#region Override implementation

		public override void CollectData()
		{
			try
			{
				tci.Clear();

				string sSessionStatekey = this.SessionStateKey;
				if (sSessionStatekey.Length > 0 && base.ResultSet != null)
				{
					DataSet ds = base.ResultSet.Copy();
					// Runs backwards so that RemoveAt does not shift rows not yet visited.
					for (int i = ds.Tables[0].Rows.Count - 1; i >= 0; i--)
					{
						if (base.IsSearchResultExcluded(ds.Tables[0].Rows[i]))
						{
							ds.Tables[0].Rows.RemoveAt(i);
						}
					}

					string[] arrHierarchyData = tci.CollectCloudData(ds);
					if (HttpContext.Current.Session != null && arrHierarchyData != null)
					{
						for (int i = 0; i < arrHierarchyData.Length; i++)
						{
							// Each entry is stored under the session key plus "_" and its index,
							// e.g. "key_0", which FilterData reads back.
							HttpContext.Current.Session[sSessionStatekey + "_" + i] = arrHierarchyData[i];
						}
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}

		}
		public override string Name { get { return "DornenoTagCloudControl"; } }

		private string m_sSingleResultTooltip = String.Empty;
		public string MultipleResultsTooltip
		{
			get
			{
				if (m_sMultipleResultsTooltip.Length == 0)
				{
					m_sMultipleResultsTooltip = "{0} search results";
				}
				return m_sMultipleResultsTooltip;
			}
			set { m_sMultipleResultsTooltip = value; }
		}

		private string m_sMultipleResultsTooltip = String.Empty;
		public string SingleResultTooltip
		{
			get
			{
				if (m_sSingleResultTooltip.Length == 0)
				{
					m_sSingleResultTooltip = "{0} search result";
				}
				return m_sSingleResultTooltip;
			}
			set { m_sSingleResultTooltip = value; }
		}

		protected override void ProcessPagePostback()
		{
			// The second posted form value is taken as the index of the clicked entry.
			int Index = DornenoGlobal.ConvertNullToInt32(Request.Form[1]);
			base.SessionStateKey = this.FilterData(Index);
		}
		/// <summary>
		/// Return the sessionstatekey of a newly created ResultSet that contains only the item keys stored in the session for the given index
		/// The key of the new ResultSet is a new unique id, independent of the current ResultSet key
		/// </summary>
		private string FilterData(int iIndex)
		{
			// return the current state key if something goes wrong
			string sSessionStatekey = this.SessionStateKey;
			try
			{
				string sItemKeys = string.Empty;
				if (HttpContext.Current.Session != null && HttpContext.Current.Session[sSessionStatekey + "_" + iIndex] != null)
				{
					sItemKeys = DornenoGlobal.ConvertNullAndTrim(HttpContext.Current.Session[sSessionStatekey + "_" + iIndex]);
				}

				if (sItemKeys.Length > 0)
				{
					DataSet clone = this.ResultSet.Copy();
					if (clone != null && clone.Tables.Count > 0 && clone.Tables[0].Rows.Count > 0)
					{
						for (int i = clone.Tables[0].Rows.Count - 1; i >= 0; i--)
						{
							// Keys are matched with surrounding pipes, so a row is kept only when
							// its whole ITEM_KEY appears between delimiters in the list.
							if (!sItemKeys.Contains("|" + DornenoGlobal.ConvertNullAndTrim(clone.Tables[0].Rows[i]["ITEM_KEY"]) + "|"))
							{
								clone.Tables[0].Rows.RemoveAt(i);
							}
						}
						clone.Tables[0].AcceptChanges();
						// An empty filter result keeps the current key, so the full result set
						// stays active.
						if (clone.Tables[0].Rows.Count > 0)
						{
							sSessionStatekey = DornenoGlobal.DornenoGetUID();
							HttpContext.Current.Session[sSessionStatekey] = clone;
						}
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return sSessionStatekey;
		}
		#endregion//Override implementation
	}
}
