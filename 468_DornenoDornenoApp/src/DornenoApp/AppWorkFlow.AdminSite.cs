// The table values' new texts passed to the decisions, as the management site's table form (395) hands them over (old
// text to new text of the table's first level): each is UpdateDecisionsForChangedTableValue.
using System.Collections.Generic;

namespace Dorneno.DornenoApp.WorkFlow
{
	public partial class AppWorkFlow
	{
		/// <summary>The decisions that took a changed text from the table get its new one; the number changed.</summary>
		public int UpdateDecisionsForChangedTableValues(string sTableKey, IDictionary<string, string> changedValues)
		{
			int iChanged = 0;
			if (changedValues != null)
				foreach (KeyValuePair<string, string> kv in changedValues)
					iChanged += UpdateDecisionsForChangedTableValue(sTableKey, kv.Key, kv.Value);
			return iChanged;
		}
	}
}
