// Application members that the TorraDex site (012, 458, 319) calls and no file declares, written from those calls: the
// standard route plug-in (280's AppStandardRoute, loaded by name as its Init(App) asks), and the user's activity mark
// that the active users list reads (OGaltaNiaUser.GetActiveUsers: user variable APPACTIVE-<AppId>, valued
// "<timestamp>|<client information>"), and whether it serves the MideTec site.
using System;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private const string STANDARDROUTE_TYPE = "Dorneno.StandardRoute.AppStandardRoute, Dorneno.StandardRoute";
		private IAppStandardRoute m_StandardRoute;

		/// <summary>The standard route plug-in, initialised with this application; null when its assembly is not there.</summary>
		public IAppStandardRoute StandardRoute
		{
			get
			{
				if (m_StandardRoute == null)
				{
					Type t = Type.GetType(STANDARDROUTE_TYPE, false);
					if (t != null)
					{
						m_StandardRoute = (IAppStandardRoute)Activator.CreateInstance(t);
						m_StandardRoute.Init(this);
					}
				}
				return m_StandardRoute;
			}
		}

		/// <summary>Whether the application serves the MideTec (SydaFen) site: its pages set the application id MIDETEC.</summary>
		public bool IsSydaFen
		{
			get { return String.Compare(AppId, "MIDETEC", StringComparison.OrdinalIgnoreCase) == 0; }
		}

		/// <summary>Marks the user active in this application now, from the client described.</summary>
		public void WriteAppActive(string sClientInfo)
		{
			User.SetUserVar("APPACTIVE-" + AppId, DornenoGlobal.TimestampString() + "|" + (sClientInfo ?? string.Empty));
		}

		/// <summary>Removes the user's activity mark of this application.</summary>
		public void ResetAppActive()
		{
			User.DeleteUserVar(User.UserName, "APPACTIVE-" + AppId);
		}
	}
}
