// What the barcode processing of scans (222's BarcodeFile) reads from the item model, written from that caller.
using System;
using System.IO;
using System.Linq;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The item (not deleted) that carries that barcode, with its type; false when none does.</summary>
		public bool FindItemByBarcode(string sBarcode, out string sItemKey, out string sItemType)
		{
			sItemType = String.Empty;
			if (!FindItemByBarcode(sBarcode, out sItemKey))
				return false;
			sItemType = GetItemType(sItemKey);
			return true;
		}

		/// <summary>The condition on an item type column that the caller appends after the column's name:
		/// " IN (...)" the file main item types (" NOT IN (...)" with bExclude).</summary>
		public string FileMainItemTypesSQLCondition(bool bExclude)
		{
			string[] types = m_App.FileMainItemTypes.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			if (types.Length == 0)
				return String.Empty;
			return (bExclude ? " NOT IN (" : " IN (") + String.Join(",", types.Select(t => m_App.DataConn.SqlEncode(t))) + ")";
		}
	}
}

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>Whether the file is a TIFF by its first bytes ("II*\0" or "MM\0*"), whatever its name: scan pages
		/// are named by number (1.000).</summary>
		public static bool IsTiff(string sFile)
		{
			try
			{
				byte[] rgHead = new byte[4];
				using (FileStream fs = File.OpenRead(sFile))
				{
					if (fs.Read(rgHead, 0, 4) < 4)
						return false;
				}
				return (rgHead[0] == 'I' && rgHead[1] == 'I' && rgHead[2] == 42 && rgHead[3] == 0)
					|| (rgHead[0] == 'M' && rgHead[1] == 'M' && rgHead[2] == 0 && rgHead[3] == 42);
			}
			catch (IOException)
			{
				return false;
			}
		}
	}
}
