// The JoinNow client's helpers (JoinNowGlobal) that the object model (304) and the web parts use, declared nowhere in
// the first commit; the members are those the object model calls.
using JoinNow.Entities;
using Newtonsoft.Json;

namespace Dorneno.Utils.JoinNow
{
	public static partial class JoinNowGlobal
	{
		/// <summary>The step change as the JSON object the client's step script (ShowJoinNowStep) takes.</summary>
		public static string GetJoinNowStepChangeJSON(JoinNowStepChangedArgs args)
		{
			return JsonConvert.SerializeObject(args);
		}
	}
}
