using System;
using System.Configuration;
using System.IdentityModel.Selectors;
using System.ServiceModel;
using Dorneno.DornenoApp;
using VelviVia.Mapping;
using VelviVia.Exceptions;

namespace VelviVia.WCF
{
	/// <summary>
	/// Custom user name validator.
	/// </summary>
	public class SystemValidator : UserNamePasswordValidator
	{
		private string m_sDatabaseName;

		/// <summary>
		/// Class default constructor.
		/// </summary>
		public SystemValidator()
		{
			m_sDatabaseName = null;
		}

		/// <summary>
		/// Class constructor using the database name.
		/// </summary>
		/// <param name="sDatabaseName">database name.</param>
		public SystemValidator( string sDatabaseName )
		{
			m_sDatabaseName = sDatabaseName;
		}

		#region Inherited methods

		/// <summary>
		/// Validates the credentials supplied in the form of user name
		/// and password and authenticates the client system.
		/// </summary>
		/// <param name="userName">user name.</param>
		/// <param name="password">password.</param>
		/// <remarks>Throws an exception if the authentication fails.</remarks>
		public override void Validate( string userName, string password )
		{
			// If the database lookup yields null, the app is built from appSettings instead.
			App oConnectWebApp = Common.GetConnectWebAppObjectFromDatabase( m_sDatabaseName );
			if ( oConnectWebApp == null )
			{
				oConnectWebApp = new Dorneno.DornenoApp.App( ConfigurationManager.AppSettings );
			}

			ConnectSystem oConnectSystem = new ConnectSystem( oConnectWebApp );
			string sSystemCode;
			string sClientSystemUserName;
			// userName carries both the system code and the client system user name, and
			// ConnectSystem splits them.
			oConnectSystem.SplitSystemAndUserName( userName, out sSystemCode, out sClientSystemUserName, true );

			if ( !oConnectSystem.ValidateSystem( sSystemCode, password, sClientSystemUserName ) )
			{
				Common.ThrowException( BussinessExceptionType.JOIN_WRONG_SYSTEM_CREDENTIALS_EXCEPTION, oConnectWebApp.User.Language );
			}

			oConnectSystem.SystemCode = sSystemCode;
			// A backslash in userName requests impersonation. It is checked after the credentials,
			// so wrong credentials are reported first.
			if ( !oConnectSystem.AllowSystemImpersonation && userName.Contains( "\\" ) )
			{
				Common.ThrowException( BussinessExceptionType.JOIN_IMPERSONATION_FORBIDDEN_EXCEPTION, oConnectWebApp.User.Language);
			}

			// For example, system code "abc" gives AppId "CONNECT-ABC".
			oConnectWebApp.AppId = "CONNECT-" + sSystemCode.ToUpper();

		}

		#endregion
	}
}
