/*
 * Wraps one Aad object, built from the given AdfsConfig in the constructor, and passes every
 * property and method call straight through to it without adding logic of its own. Its only state
 * is that object, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using Dorneno.ADFS;

namespace Dorneno.ADFS.Graph {
	public class AadGraph: IDisposable {
		/// <summary>
		/// Dispose sets this to null, so any member other than Dispose that is used afterwards
		/// throws a NullReferenceException.
		/// </summary>
		private Aad m_aad = null;

		// ====================================================================================================

		public AadGraph(AdfsConfig ac) {
			m_aad = new Aad(ac);
		}

		/// <summary>
		/// A second call finds the field null and does nothing.
		/// </summary>
		public void Dispose() {
			if(m_aad != null) {
				m_aad.Dispose();
				m_aad = null;
			}
		}

		public string AccessToken { get { return m_aad.AccessToken; } }

		public Exception LastException {
			get { return m_aad.LastException; }
		}

		// ====================================================================================================

		public bool AccessTokenHasExpired {  get { return m_aad.AccessTokenHasExpired; } }

		/// <summary>
		/// Both accessors pass through, so no value is kept in this class.
		/// </summary>
		public string DumpMemberResponses { set { m_aad.DumpMemberResponses = value; } get { return m_aad.DumpMemberResponses; } }
		public string DumpGroups { set { m_aad.DumpGroups = value; } get { return m_aad.DumpGroups; } } 

		// ====================================================================================================

		public List<UserGroup> GetGroups(bool bOnlySecurityGroups = true, string sGroupId = null) {
			return m_aad.GetGroups(bOnlySecurityGroups, sGroupId);
		}

		/// <summary>
		/// The method returns void, so any result can only reach the caller through the dictionary
		/// it passes in.
		/// </summary>
		public void GetGroupMembers(UserGroup ug, Dictionary<string, GroupMember> dsg) {
			m_aad.GetGroupMembers(ug, dsg);
		}

		// ====================================================================================================

		public UserGroup GetGroup(string sGroupId, bool bCheckSecurityGroup = false) {
			return m_aad.GetGroup(sGroupId, bCheckSecurityGroup);
		}

		// ====================================================================================================

		public byte[] GetUserPhoto(string sUserId, string sVersion) {
			return m_aad.GetUserPhoto(sUserId, sVersion);
		}

	}
}
