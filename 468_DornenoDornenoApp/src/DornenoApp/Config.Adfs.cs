// The WS-Federation sign-in's configuration (412) as the engine's callers reach it: the one the web application set
// up (AdfsConfig.GlobalConfig), else one read as 412 reads it by itself.
namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		private Dorneno.ADFS.AdfsConfig m_Adfs;

		public Dorneno.ADFS.AdfsConfig Adfs
		{
			get { return Dorneno.ADFS.AdfsConfig.GlobalConfig ?? (m_Adfs ?? (m_Adfs = new Dorneno.ADFS.AdfsConfig())); }
		}
	}
}
