// The engine's side of a collaboration session (files of an item shared for co-editing): the confirmed session is kept
// in the global memo COLLABORATION_<shared item key>, and the session id points at that item (global variable
// COLLABORATIONSESSION_<session id>), so that the session can be found from either.
using System;
using System.Collections.Generic;
using System.Xml;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public class CollaborationFile
	{
		public string Id { get; set; }
		public string Key { get; set; }
		public string DocumentId { get; set; }
	}

	public partial class Collaboration
	{
		private const string SESSIONMEMO = "COLLABORATION_";
		private const string SESSIONVAR = "COLLABORATIONSESSION_";
		private readonly App m_App;

		public Collaboration(App app)
		{
			m_App = app;
			Files = new List<CollaborationFile>();
		}

		public string SessionId { get; set; }
		public string SessionName { get; set; }
		public DateTime StartTime { get; set; }
		public DateTime DueDate { get; set; }
		public string InitiatorEmail { get; set; }
		/// <summary>The key of the shared item.</summary>
		public string ContainerId { get; set; }
		public string ContainerName { get; set; }
		public List<CollaborationFile> Files { get; private set; }

		/// <summary>Keeps the confirmed session for its item.</summary>
		public bool SaveSessionData()
		{
			var xd = new XmlDocument();
			XmlElement xe = xd.CreateElement("session");
			xd.AppendChild(xe);
			xe.SetAttribute("id", SessionId);
			xe.SetAttribute("name", SessionName);
			xe.SetAttribute("start", StartTime.ToString("o"));
			xe.SetAttribute("due", DueDate.ToString("o"));
			xe.SetAttribute("initiator", InitiatorEmail);
			xe.SetAttribute("container", ContainerId);
			xe.SetAttribute("containername", ContainerName);
			foreach (CollaborationFile file in Files)
			{
				XmlElement xeFile = xd.CreateElement("file");
				xeFile.SetAttribute("id", file.Id);
				xeFile.SetAttribute("key", file.Key);
				xeFile.SetAttribute("document", file.DocumentId);
				xe.AppendChild(xeFile);
			}
			return m_App.Config.SetGlobalMemo(SESSIONMEMO + ContainerId, xd.OuterXml) && m_App.Config.SetGlobalVar(SESSIONVAR + SessionId, ContainerId);
		}

		/// <summary>Forgets the ended session.</summary>
		public bool DeleteSession(string sSessionId)
		{
			string sContainer = m_App.Config.GetGlobalVar(SESSIONVAR + sSessionId, true);
			if (sContainer.Length == 0)
				return false;
			return m_App.Config.SetGlobalMemo(SESSIONMEMO + sContainer, string.Empty) && m_App.Config.SetGlobalVar(SESSIONVAR + sSessionId, string.Empty);
		}

		/// <summary>True when the item is shared in a session that the current user started.</summary>
		public bool SharedByCurrentUser(string sItemKey)
		{
			string sXml = m_App.Config.GetGlobalMemo(SESSIONMEMO + sItemKey, true);
			if (string.IsNullOrEmpty(sXml))
				return false;
			var xd = new XmlDocument();
			xd.LoadXml(sXml);
			string sInitiator = xd.DocumentElement.GetAttribute("initiator");
			return sInitiator.Length > 0 && string.Compare(sInitiator, m_App.User.EmailAddress, true) == 0;
		}
	}
}
