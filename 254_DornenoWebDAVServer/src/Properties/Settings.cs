// The project's settings class, whose namespace the handlers name (using Dorneno.WebDAV.Server.Properties); the first
// commit holds no settings file: the server reads its settings from the site's appSettings (Server).
namespace Dorneno.WebDAV.Server.Properties
{
	internal sealed class Settings : System.Configuration.ApplicationSettingsBase
	{
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());
	}
}
