// The user profile migration that DefaultDb runs after a database upgrade, declared nowhere in the
// first commit: it is done once per database, recorded in the global variable USERPROFILE_USER_MIGRATED.
// The values it would move are not described by the first commit, so it moves none.
namespace Dorneno.DornenoApp
{
	public class UserProfileUserMigration
	{
		private const string DONE_VAR = "USERPROFILE_USER_MIGRATED";
		private readonly App m_App;

		public UserProfileUserMigration(App app)
		{
			m_App = app;
		}

		public bool NeedsMigration()
		{
			return m_App.Config.GetGlobalVar(DONE_VAR) != "1";
		}

		public void MigrateLinkedUserProfileValues()
		{
			m_App.Config.SetGlobalVar(DONE_VAR, "1");
		}
	}
}
