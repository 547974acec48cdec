/*
 * Holds directory user and group data. GroupMember carries a user's profile fields and group
 * memberships. UserGroup splits a combined "id|SID" string, reduces long Windows SIDs to their
 * last part and strips the Azure or on-premise suffix from group names, and LookupKey joins id and
 * SID back into one key.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Microsoft.IdentityModel.Protocols.WSFederation;

namespace Dorneno.ADFS
{
	public class GroupMember
	{
		public Guid Id;
		public string FirstName;
		public string Prefix;
		public string Surname;
		public string DisplayName;
		public string PrincipalEmailAddress;
		public string[] BusinessPhones;
		public string MobilePhone;
		public string JobTitle;
		public string OfficeLocation;
		public string AlternateEmailAddress;
		public string OnPremiseAccountName;
		public string Department;
		public DateTime? DateOfBirth;
		public string Initials;
		public string ExtensionNumber;

		public List<UserGroup> MemberOf = new List<UserGroup>();

		public void ExtractPrefix()
		{
			Prefix = UserNameParser.ExtractPrefix(ref FirstName, ref Surname, ref DisplayName);
		}

		public string FullName
		{
			get
			{
				// With a blank DisplayName the parts are joined: FirstName "A", Prefix "van" and
				// Surname "B" give "A van B", while a null or empty Prefix gives "A B" because the
				// trimmed " " vanishes.
				return string.IsNullOrWhiteSpace(DisplayName) ? FirstName + (" " + Prefix).TrimEnd() + " " + Surname : DisplayName;
			}
		}
	}

	public class UserGroup
	{
		public const string SID_DOMAINUSERS = "513";

		private string m_sName;
		private string m_sSID;
		private string m_sId;
		private string m_sAdfsUrl;

		public const string SUFFIX_ONPREMISE = " (on-premise)";
		public const string SUFFIX_AZURE = " (Azure)";

		private bool m_bSecurityGroup;

		private static readonly string[] m_asSuffixes = new string[] { SUFFIX_AZURE, SUFFIX_ONPREMISE };
		private bool m_bNormalizedSID = false;
		private string m_sOriginalName = null;

		public UserGroup(string sName, string sSID, string sAdfsUrl)
		{
			m_sName = sName;
			m_sOriginalName = StripSuffix(sName);

			if (sSID != null)
			{
				// Only a '|' after the first character splits the value: "g1|S-1-5-21-1-2-3-513"
				// gives Id "g1" and, after normalization, SID "513", while "|x" keeps the whole
				// string as SID.
				int iSepPos = sSID.IndexOf('|');
				if (iSepPos > 0)
				{
					m_sId = sSID.Substring(0, iSepPos);
					m_sSID = sSID.Substring(iSepPos + 1); // Group ID and SID
				}
				else
					m_sSID = sSID;
			}
			NormalizeSID();

			m_sAdfsUrl = sAdfsUrl;
		}

		public string Name
		{
			get
			{
				return m_sName;
			}
		}

		public string OriginalName
		{
			get
			{
				if (m_sOriginalName == null)
					m_sOriginalName = StripSuffix(Name);
				return m_sOriginalName;
			}
		}

		static private string StripSuffix(string sName)
		{
			if (!string.IsNullOrEmpty(sName))
			{
				// Only the first matching suffix is removed, along with trailing spaces, so "Sales
				// (Azure)" gives "Sales".
				foreach (string s in m_asSuffixes)
					if (sName.EndsWith(s))
						return sName.Substring(0, sName.Length - s.Length).TrimEnd();
			}
			return sName;
		}

		public string SID
		{
			get
			{
				return m_sSID;
			}
			set
			{
				// Assigning does not rerun normalization, so NormalizedSID keeps the value set by
				// the constructor.
				m_sSID = value;
			}
		}

		public string Id
		{
			get
			{
				return m_sId;
			}
			set
			{
				m_sId = value;
			}
		}

		public string LookupKey
		{
			get
			{
				if (!string.IsNullOrEmpty(Id))
				{
					// With an Id the key is "Id|SID", or "Id|%" when SID is empty; without an Id
					// it is the SID alone, which may be null.
					string sKey = Id + "|";
					if (string.IsNullOrEmpty(SID))
						sKey += "%";
					else
						sKey += SID;
					return sKey;
				}
				else
					return SID;
			}
		}

		public string AdfsUrl
		{
			get
			{
				return m_sAdfsUrl;
			}
		}

		/// <summary>
		/// True when the SID has been reduced to its last part (the relative identifier)
		/// </summary>
		public bool NormalizedSID
		{
			get
			{
				return m_bNormalizedSID;
			}
		}

		public bool SecurityGroup
		{
			get
			{
				return m_bSecurityGroup;
			}
			internal set
			{
				m_bSecurityGroup = value;
			}
		}

		private void NormalizeSID()
		{
			m_bNormalizedSID = false;
			string sNormalizedSID = NormalizeDomainUserGroupSID(m_sSID);
			if (sNormalizedSID != null)
			{
				m_sSID = sNormalizedSID;
				m_bNormalizedSID = true;
			}
		}

		static public string NormalizeDomainUserGroupSID(string sSID)
		{
			if (sSID != null && sSID.StartsWith("S-"))
			{
				string[] asSIDParts = sSID.Split('-');
				// More than six dash-separated parts are needed: "S-1-5-21-1-2-3-513" has eight
				// and yields "513", matching SID_DOMAINUSERS, while "S-1-5-32-544" has five and
				// returns null, leaving the SID unchanged.
				if (asSIDParts.Length > 6)
				{
					return asSIDParts[asSIDParts.Length - 1];
				}
			}
			return null;
		}
	}
}
