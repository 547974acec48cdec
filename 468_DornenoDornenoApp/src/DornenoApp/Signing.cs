// The engine's signing helpers: which files can be offered for signing, and who can sign.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Signing
	{
		/// <summary>The extensions (upper case, with the dot) of the files that are saved as PDF to be signed: those the PDF conversion (401) takes.</summary>
		public static readonly string[] DefaultSavePdfExtensions =
		{
			".XPS", ".JPG", ".JPEG", ".GIF", ".PNG", ".BMP", ".TIF", ".TIFF", ".TXT", ".LOG",
			".ODS", ".ODT", ".XML", ".HTML", ".HTM", ".MHT", ".MHTML",
			".DOC", ".DOCX", ".DOCM", ".RTF", ".XLS", ".XLSX", ".XLSB", ".XLSM", ".PPT", ".PPTX", ".PPTM", ".PPS", ".PPSM", ".PPSX", ".MSG", ".PDF",
			".VSD", ".VSDX", ".VDX", ".VSS", ".VSX", ".EML"
		};

		/// <summary>The kind of signing information kept in an item's signing memo (SIGNINFO's type).</summary>
		public enum InfoType
		{
			SigningService,
			Status,
			DocumentStatus,
			TransactionStatus,
			SignReportFailed
		}

		/// <summary>True when the item's signing memo holds signing information (a SIGNINFO node).</summary>
		public static bool HasSigningInfo(IGaltaNia di, bool bNoCache)
		{
			if (di == null || string.IsNullOrEmpty(di.ItemKey))
				return false;
			string sXml = di.Application.Item.GetMemoDataFromXml(di.ItemKey, Item.MemoNode.mnSigning);
			return sXml.IndexOf("<SIGNINFO", StringComparison.OrdinalIgnoreCase) >= 0;
		}

		private static readonly object s_oLock = new object();
		private static string[] s_asSigners;

		/// <summary>The e-mail addresses of the users and contacts that can sign (IGaltaNia.CanSign), read once until ResetSignersListCache.</summary>
		public static string[] GetSignersList(App app)
		{
			lock (s_oLock)
			{
				if (s_asSigners != null)
					return s_asSigners;
			}
			var lstSigners = new List<string>();
			using (DataSet ds = new DataSet())
			{
				app.DataConn.SqlQuery("SELECT ITEM_KEY, ITEMTYPE_KEY, EMAIL1 FROM ITEM WHERE ITEMTYPE_KEY IN ('USRINFO', 'CONTACT') AND ITEM_DELETED IS NULL AND SURNAME IS NOT NULL AND EMAIL1 IS NOT NULL", ds, "ITEM");
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), app, DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]));
					string sEmail = DornenoGlobal.ConvertNullAndTrim(dr["EMAIL1"]);
					if (di != null && di.CanSign && !lstSigners.Contains(sEmail))
						lstSigners.Add(sEmail);
				}
			}
			lock (s_oLock)
			{
				s_asSigners = lstSigners.ToArray();
				return s_asSigners;
			}
		}

		/// <summary>Drops the signers read, after a user or contact changed.</summary>
		public static void ResetSignersListCache()
		{
			lock (s_oLock)
			{
				s_asSigners = null;
			}
		}
	}
}
