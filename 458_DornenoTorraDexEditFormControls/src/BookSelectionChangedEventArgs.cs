/*
 * Holds a book key and its child type for a selection-changed event. The App overload looks the
 * child type up from the key. Neither constructor sets ClearFilter, so it stays true unless a
 * caller sets it.
 */
using System;
using Dorneno.DornenoApp;

namespace Dorneno.TorraDex.EditFormControls
{
	public class BookSelectionChangedEventArgs : EventArgs
	{
		public string BookKey = string.Empty;
		public string ChildType = string.Empty;
		public bool ClearFilter = true;

		public BookSelectionChangedEventArgs(string sBookKey, App oApplication)
		{
			init(sBookKey, oApplication.Item.GetItemType2(sBookKey));
		}

		public BookSelectionChangedEventArgs(string sBookKey, string sChildType)
		{
			init(sBookKey, sChildType);
		}

		private void init(string sBookKey, string sChildType)
		{
			BookKey = sBookKey;
			ChildType = sChildType;
		}
	}
}
