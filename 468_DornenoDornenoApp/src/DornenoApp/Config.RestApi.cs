// Settings the REST API (173) reads and the engine declared nowhere, written from those callers: each is the key of its
// name in upper case, read as the other settings are.
namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>Whether the API's calls are counted for the Connect API analytics (VelviViaAPIAnalytics).</summary>
		public bool EnableConnectAPIAnalytic { get { return B("ENABLECONNECTAPIANALYTIC"); } }
		/// <summary>The controllers left out of the API's Swagger document (a | list of their route names).</summary>
		public string ExcludedControllersInSwagger { get { return S("EXCLUDEDCONTROLLERSINSWAGGER"); } }
		/// <summary>The chatbot's tenant, answered with a user's details (auth/userinfo).</summary>
		public string JoniAiTenantId { get { return S("JONIAITENANTID"); } }
		/// <summary>The key the chatbot's tokens are signed with (JoniAi.GenerateToken).</summary>
		public string JoniAiSecret { get { return S("JONIAISECRET"); } }
	}
}
