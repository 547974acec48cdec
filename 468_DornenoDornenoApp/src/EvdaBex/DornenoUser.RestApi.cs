// User members the REST API (173) reads and the engine declared nowhere, written from those callers.
using System;
using System.Collections.Generic;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>Each action-button right by name, and whether the user has it (the session endpoint's "actionButtonRights").</summary>
		public Dictionary<string, bool> GetAllActionButtonRights()
		{
			var rights = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
			foreach (string sName in Enum.GetNames(typeof(DornenoActionButtonRights)))
			{
				var eRight = (DornenoActionButtonRights)Enum.Parse(typeof(DornenoActionButtonRights), sName);
				if ((long)eRight != 0)
					rights[sName] = CheckActionButtonRight(eRight);
			}
			return rights;
		}
	}
}
