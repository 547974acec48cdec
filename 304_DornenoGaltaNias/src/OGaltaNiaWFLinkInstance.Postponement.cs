namespace Dorneno.GaltaNias
{
	using Dorneno.GaltaNia;

	public partial class OGaltaNiaWFLinkInstance
	{
		private Postponement m_Postponement;

		public Postponement Postponement
		{
			get { return m_Postponement ?? (m_Postponement = new Postponement(this)); }
		}
	}
}
