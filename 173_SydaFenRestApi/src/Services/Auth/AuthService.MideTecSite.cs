// The MideTec site's (011) OAuth page hands the service the engine application of its own request.
using Dorneno.DornenoApp;

namespace SydaFen.RestApi.Services.Auth
{
	public partial class AuthService
	{
		public AuthService()
		{
		}

		public AuthService(App app)
		{
			App = app;
		}
	}
}
