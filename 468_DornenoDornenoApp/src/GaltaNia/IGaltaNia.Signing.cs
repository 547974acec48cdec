// What a workflow step does around signing, as the sites (319, 012, 458) and the signing service (460) ask it: declared in no
// file, written from those callers.
namespace Dorneno.GaltaNia
{
	public partial interface IGaltaNiaWFLinkInstance
	{
		/// <summary>The step is handled once its file is signed.</summary>
		bool HandleAfterSigning { get; }
		/// <summary>Handling the step asks the user to authenticate in a window of its own (not by signing its file).</summary>
		bool ShowAuthenticationWindows { get; }
		/// <summary>Handles the step, as the user who signed its file, when it is handled after signing.</summary>
		bool HandleWFLinkInstanceAfterSigning(string sUserName);
	}
}
