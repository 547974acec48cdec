// The field definition members that the TorraDex site's lists and edit forms (012, 458) read and no file declares,
// written from those calls on the ITEMFIELD row: the profile the field belongs to (ITEMPROFILE_KEY), the field's
// flags, its alignment in lists and its hiding from a list.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoField
	{
		/// <summary>The field's properties as bits. No file gives their numbers: these are guesses.</summary>
		[System.Flags]
		public enum Flag
		{
			None = 0,
			Mandatory = 1,
			ReadOnly = 2,
			/// <summary>A password field (its value is not shown).</summary>
			PasswordFldBits = 4,
		}

		private DornenoProfile m_ItemProfile;

		/// <summary>The key of the profile the field belongs to.</summary>
		public string ItemProfileKey
		{
			get { return Text("ITEMPROFILE_KEY"); }
		}

		/// <summary>The key of the profile the field belongs to (ItemProfileKey).</summary>
		public string ProfileKey
		{
			get { return ItemProfileKey; }
		}

		/// <summary>The profile the field belongs to; null when the row names none.</summary>
		public DornenoProfile ItemProfile
		{
			get
			{
				if (m_ItemProfile == null && ItemProfileKey.Length > 0 && m_App != null)
					m_ItemProfile = new DornenoProfile(m_App, ItemProfileKey, ProfileType);
				return m_ItemProfile;
			}
		}

		/// <summary>The field's value is not shown (PASSWORDFIELD).</summary>
		public bool PassWordField
		{
			get { return IsSet("PASSWORDFIELD"); }
		}

		/// <summary>The field's properties as bits (see Flag).</summary>
		public Flag Flags
		{
			get
			{
				return (Mandatory ? Flag.Mandatory : Flag.None) | (ReadOnly ? Flag.ReadOnly : Flag.None) | (PassWordField ? Flag.PasswordFldBits : Flag.None);
			}
		}

		/// <summary>Numbers are shown right-aligned.</summary>
		public bool IsRightAligned
		{
			get { return FieldType == App.FieldType.NUMERIC; }
		}

		/// <summary>Leaves the field out of the list it is in.</summary>
		public void Hide()
		{
			ShowInList = false;
		}
	}
}
