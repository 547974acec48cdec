/*
 * A report query item whose title, subtitle and sequence are held in fields. The key constructor
 * loads them from TEXT1, TEXT2 and IT_SEQUENCE, and Commit writes them back. Commit on an item
 * that does not exist yet creates it as a MANAGEMENTQUERY child of ReportKey, so ReportKey must be
 * set before the first Commit.
 */
namespace Dorneno.GaltaNias
{
	using System;
	using System.Diagnostics;
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;


	public class OGaltaNiaManagementReportQuery : OGaltaNia, IGaltaNiaManagementReportQuery
	{
		private string m_sReportKey = String.Empty;
		private string m_sTitle = String.Empty;
		private string m_sSubTitle = String.Empty;
		private int m_iSequence = 0;

		public string ReportKey
		{
			get { return this.m_sReportKey; }
			set { this.m_sReportKey = value; }
		}

		public string Title
		{
			get { return this.m_sTitle; }
			set { this.m_sTitle = value; }
		}

		public string SubTitle
		{
			get { return this.m_sSubTitle; }
			set { this.m_sSubTitle = value; }
		}

		public int Sequence
		{
			get { return this.m_iSequence; }
			set { this.m_iSequence = value; }
		}

		public OGaltaNiaManagementReportQuery()
		{
		}

		public OGaltaNiaManagementReportQuery(string sItemKey) : this(sItemKey, null)
		{
		}

		/// <summary>
		/// Only sets Application. No item row is loaded.
		/// </summary>
		public OGaltaNiaManagementReportQuery(App app)
		{
			this.Application = app;
		}

		public OGaltaNiaManagementReportQuery(string sItemKey, App app) : base(sItemKey, app)
		{
			this.Title = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]);
			this.SubTitle = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT2"]);
			this.Sequence = DornenoGlobal.ConvertNullToInt32(ItemDataRow["IT_SEQUENCE"]);
		}

		/// <summary>
		/// A new item gets only title and subtitle. The sequence is written only for an existing
		/// item, and only when it is above zero, so 0 leaves the stored value alone. Exceptions are
		/// traced and rethrown.
		/// </summary>
		public override void Commit()
		{
			try
			{
				if (!Exists)
				{
					NewItem(this.ReportKey, "MANAGEMENTQUERY");
					ItemDataRow["TEXT1"] = this.Title;
					ItemDataRow["TEXT2"] = this.SubTitle;
					base.Commit();
				}
				else
				{
					ItemDataRow["TEXT1"] = this.Title;
					ItemDataRow["TEXT2"] = this.SubTitle;
					if (this.Sequence > 0)
					{
						ItemDataRow["IT_SEQUENCE"] = this.Sequence;
					}
					base.Commit();
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
				throw;
			}
		}

		/// <summary>
		/// Unlike Commit, a failing delete is only traced and is not rethrown.
		/// </summary>
		public override void DeleteItem()
		{
			try
			{
				base.DeleteItem();
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}
	}
}
