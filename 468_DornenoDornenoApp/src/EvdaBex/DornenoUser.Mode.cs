// The mode the user works in (normal, administration, archive, destruction), which the object model (304) asks and
// the personal settings set, declared nowhere in the first commit: kept as the user variable USERMODE.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		public enum UserMode
		{
			Normal = 0,
			umAdmin = 1,
			umArchive = 2,
			Destruction = 3,
			Archive = umArchive,
			NormalMode = Normal,
			/// <summary>The user works in the personal books only.</summary>
			PersonalMode = 4,
			// The modes of the site's anonymous and external users and of the add-in's saving; no file gives their numbers.
			Anonymous = 5,
			External = 6,
			Save = 7,
			/// <summary>The user works without workflow: the site shows no pending-item links (no file gives its number).</summary>
			NoWorkflow = 8
		}

		public UserMode Mode
		{
			get
			{
				int i;
				return Int32.TryParse(GetUserVar("USERMODE"), out i) && Enum.IsDefined(typeof(UserMode), i) ? (UserMode)i : UserMode.Normal;
			}
			set { SetUserVar("USERMODE", ((int)value).ToString()); }
		}
	}
}
