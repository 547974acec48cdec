using Dorneno.DornenoApp;

namespace Dorneno.ObleRix
{
	/// <summary>
	/// The extension object that an import hands to its style sheet as "urn:DornenoXslExtension",
	/// holding the application the import runs in. No style sheet of the first commit calls a member
	/// of it.
	/// </summary>
	public class DornenoXslExtension
	{
		public DornenoXslExtension(App app)
		{
			Application = app;
		}

		public App Application { get; private set; }
	}
}
