// Sending an item's documents digitally (the background job "SendDocumentsDigitally" that the site starts), as far as
// the edit form's item-info button asks it, written from that caller: the job notes what it sent in the item's memo as
// a SENDDIGITALINFO node, as signing notes a SIGNINFO node.
using System;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public static partial class SendDocumentsDigitally
	{
		/// <summary>True when the item's memo holds send-digitally information (a SENDDIGITALINFO node); the memo is read
		/// anew each time, so bNoCache changes nothing.</summary>
		public static bool HasSendDigitallyInfo(IGaltaNia di, bool bNoCache)
		{
			if (di == null || string.IsNullOrEmpty(di.ItemKey))
				return false;
			return di.Application.Item.GetItemMemo(di.ItemKey).IndexOf("<SENDDIGITALINFO", StringComparison.OrdinalIgnoreCase) >= 0;
		}
	}
}
