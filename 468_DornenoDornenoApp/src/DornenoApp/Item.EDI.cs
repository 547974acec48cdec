// What VelviVia's EDI plug-in (406) and its entities (492) read from the item model, written from those callers.
using System;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>An empty table with the ITEM table's columns (as ItemDataTable).</summary>
		public DataTable EmptyItemDataTable
		{
			get { return ItemDataTable; }
		}

		/// <summary>The key of the item (not deleted) that carries that barcode; false when none does.</summary>
		public bool FindItemByBarcode(string sBarcode, out string sItemKey)
		{
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE BARCODE = {0} AND ITEM_DELETED IS NULL", sBarcode ?? String.Empty);
			sItemKey = dt.Rows.Count == 0 ? String.Empty : DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["ITEM_KEY"]);
			return sItemKey.Length > 0;
		}
	}

	public partial class Config
	{
		/// <summary>The field of the user's item whose value is sent to an EDI source as the exporting user (empty: the user name).</summary>
		public string EDIAuthenticationField { get { return S("EDIAUTHENTICATIONFIELD"); } }

		/// <summary>Whether an external entity fetched once is reused whatever the format asked.</summary>
		public bool ReuseExternalEntities { get { return B("REUSEEXTERNALENTITIES"); } }
	}
}

namespace Dorneno.EvdaBex.Apm
{
	public static partial class Agent
	{
		/// <summary>Adds the current APM transaction's trace header to the HTTP request of the WCF call in scope.</summary>
		public static void AddApmHeaderToCurrentWcfScope()
		{
			if (!Elastic.Apm.Agent.IsConfigured || System.ServiceModel.OperationContext.Current == null)
				return;
			Elastic.Apm.Api.IExecutionSegment segment = (Elastic.Apm.Api.IExecutionSegment)Elastic.Apm.Agent.Tracer.CurrentSpan ?? Elastic.Apm.Agent.Tracer.CurrentTransaction;
			if (segment == null)
				return;
			var props = System.ServiceModel.OperationContext.Current.OutgoingMessageProperties;
			object o;
			var http = props.TryGetValue(System.ServiceModel.Channels.HttpRequestMessageProperty.Name, out o) ? (System.ServiceModel.Channels.HttpRequestMessageProperty)o : new System.ServiceModel.Channels.HttpRequestMessageProperty();
			http.Headers["traceparent"] = segment.OutgoingDistributedTracingData.SerializeToString();
			props[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = http;
		}
	}
}
