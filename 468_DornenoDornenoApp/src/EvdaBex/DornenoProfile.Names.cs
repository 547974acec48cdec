// The item types and the relation type the DDC service (319) names through DornenoProfile.
namespace Dorneno.EvdaBex
{
	public partial class DornenoProfile
	{
		public const string DOCUMENT = "DOCUMENT";
		public const string CONTACT = "CONTACT";
		/// <summary>The relation of an address to its contacts (the address is their parent).</summary>
		public const string ADRCON1 = "ADRCON1";
	}
}
