using System.Collections.Specialized;


using Dorneno.EvdaBex;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
	public class OGaltaNiaDisplayContext : HybridDictionary, IGaltaNiaDisplayContext
	{
		/// <summary>
		/// Copys the dictionaryvalues from the given display context to this OGaltaNiaDisplayContext
		/// </summary>
		/// <param name="didcSource"></param>
		public void CopyFrom(IGaltaNiaDisplayContext didcSource)
		{
			// A null source leaves this context unchanged; keys already here are overwritten by
			// the source's values, and keys absent from the source are kept.
			if(didcSource != null)
			{
				foreach(string sKey in didcSource.Keys)
				{
					this[sKey] = didcSource[sKey];
				}
			}
		}
	}
}
