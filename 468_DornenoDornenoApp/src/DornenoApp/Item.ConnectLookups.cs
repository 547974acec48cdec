// Item look-ups that the Connect entities (492), the web parts and the image service call: an item by its external
// identifier (IT_EXTID, "<type>_<identifier>", as the object model splits it), whether a key stands in a book or the
// books below it, and a file's thumbnail.
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The item whose external identifier is the type's and value's (of the item type and in the book when
		/// these are given); null when none.</summary>
		public IGaltaNia GetItemByExternalIdentifier(string sExternalIdType, string sExternalId, string sItemType, string sBookKey)
		{
			if (string.IsNullOrEmpty(sExternalId) || !m_App.Config.ExternalIdColumnExists)
				return null;
			string sSql = "SELECT ITEM_KEY FROM ITEM WHERE IT_EXTID = {0} AND ITEM_DELETED IS NULL";
			if (!string.IsNullOrEmpty(sItemType))
				sSql += " AND ITEMTYPE_KEY = {1}";
			if (!string.IsNullOrEmpty(sBookKey))
				sSql += " AND IT_PARENT_KEY = {2}";
			string sKey = DornenoGlobal.ConvertNullAndTrim(m_App.DataConn.SqlFirstString(Command(sSql, (sExternalIdType ?? string.Empty) + "_" + sExternalId, sItemType ?? string.Empty, sBookKey ?? string.Empty)));
			if (sKey.Length == 0)
				return null;
			return string.IsNullOrEmpty(sItemType) ? Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, m_App) : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, m_App, sItemType);
		}

		/// <summary>Whether the key is the book's or that of a book below it.</summary>
		public bool IsPossibleHierarchicalBookKey(string sBookKey, string sKey)
		{
			if (string.IsNullOrEmpty(sBookKey) || string.IsNullOrEmpty(sKey))
				return false;
			return Array.FindIndex(GetHierachicalBookKeys(sBookKey, "N"), s => string.Compare(s, sKey, true) == 0) >= 0;
		}

		/// <summary>Whether the item exists (not deleted) in the book, or with bInSubBooks in the book or a book below it.</summary>
		public bool ItemExists(string sItemKey, string sBookKey, bool bInSubBooks)
		{
			string sParent = DornenoGlobal.ConvertNullAndTrim(m_App.DataConn.SqlFirstString(Command("SELECT IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY = {0} AND ITEM_DELETED IS NULL", sItemKey ?? string.Empty)));
			if (sParent.Length == 0)
				return false;
			return string.Compare(sParent, sBookKey, true) == 0 || bInSubBooks && IsPossibleHierarchicalBookKey(sBookKey, sParent);
		}

		/// <summary>Stand-in for the thumbnail renderer, which is not served here: a file that is an image is scaled down to a
		/// JPEG (type "1" 96 pixels, other types 256 pixels on its longer side); other files have no thumbnail (null).</summary>
		public byte[] GetThumbnail(string sBlobKey, string sType)
		{
			var diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, m_App, "BLOB") as IGaltaNiaBlob;
			string sFile = diBlob == null ? null : diBlob.GetFileName();
			if (string.IsNullOrEmpty(sFile) || !File.Exists(sFile))
				return null;
			try
			{
				using (Image img = Image.FromFile(sFile))
				{
					int iMax = sType == "1" ? 96 : 256;
					double dScale = Math.Min(1.0, (double)iMax / Math.Max(img.Width, img.Height));
					using (var bmp = new Bitmap(img, Math.Max(1, (int)(img.Width * dScale)), Math.Max(1, (int)(img.Height * dScale))))
					using (var ms = new MemoryStream())
					{
						bmp.Save(ms, ImageFormat.Jpeg);
						return ms.ToArray();
					}
				}
			}
			catch (Exception ex) when (ex is OutOfMemoryException || ex is ArgumentException || ex is ExternalException)
			{
				return null; // not an image
			}
		}
	}

	public partial class App
	{
		/// <summary>True when the text can be the name (MARK) of a Connect entity definition: letters, digits, '-', '_' and
		/// '.', as the callers check it before it goes into their query.</summary>
		public bool IsValidEntityCollectionId(string sCollectionId)
		{
			return !string.IsNullOrWhiteSpace(sCollectionId) && sCollectionId.Trim().ToCharArray().All(c => char.IsLetterOrDigit(c) || c == '-' || c == '_' || c == '.');
		}
	}
}
