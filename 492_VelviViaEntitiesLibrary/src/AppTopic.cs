/*
 * Loads and inserts topics together with their meeting. Insert links the new topic to its meeting,
 * and both Retrieve overloads fill Meeting from the first linked MEETING entity.
 */
using System.Data;
using Dorneno.DornenoApp;

namespace VelviVia.Entities.Library
{
	public class AppTopic : AppEntity
	{
		private Topic m_TopicEntity;

		public AppTopic(App oApp) : base(oApp) { }

		public AppTopic(App oApp, Entity oEntity) : base(oApp, oEntity, false) { }

		private Topic TopicEntity
		{
			get
			{
				if (m_TopicEntity == null)
				{
					m_TopicEntity = (Topic)this.Entity;
				}
				return m_TopicEntity;
			}
			set
			{
				m_TopicEntity = value;
			}
		}

		public override Entity Insert()
		{
			Entity oEntityResult = base.Insert();
			this.Entity = oEntityResult;

			if (TopicEntity.Meeting != null)
			{
				this.LinkEntity(TopicEntity.Meeting);
			}

			return this.Entity;
		}

		public override Entity Retrieve(bool bAllowDeleted)
		{
			Entity oEntity = base.Retrieve(bAllowDeleted);
			this.Entity = oEntity;
			// Clears the cached typed view so the getter casts the newly retrieved Entity instead
			// of returning the old topic.
			TopicEntity = null;

			if (this.Entity != null)
			{
				TopicEntity.Meeting = GetLinkedMeeting();
			}
			return this.Entity;
		}

		public override Entity Retrieve(DataRow drItemDataRow)
		{
			TopicEntity = (Topic)base.Retrieve(drItemDataRow);
			if (TopicEntity != null)
			{
				TopicEntity.Meeting = GetLinkedMeeting();
			}
			return TopicEntity;
		}

		/// <summary>
		/// Gives an empty Meeting rather than null when no meeting is linked.
		/// </summary>
		private Meeting GetLinkedMeeting()
		{
			Meeting oMeeting = new Meeting();

			Entity[] oMeetingEntities = GetLinkedEntities("MEETING", GetMappedCollectionIdentifierByPropertyName("MEETING"));

			if (oMeetingEntities != null && oMeetingEntities.Length > 0 && oMeetingEntities[0] != null)
			{
				oMeeting = (Meeting)oMeetingEntities[0];
			}

			return oMeeting;
		}
	}
}
