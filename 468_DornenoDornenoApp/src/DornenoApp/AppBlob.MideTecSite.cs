// The MideTec site's (011) decision list withdraws the image tokens it gave out (AppWorkFlow.InsertImgToken).
namespace Dorneno.DornenoApp
{
	public partial class AppBlob
	{
		/// <summary>Withdraws a token (InsertImgToken's) before its time.</summary>
		public void RemoveToken(string sToken)
		{
			DornenoNonce.GetAndRemoveNonce(m_App, sToken, "RemoveToken");
		}
	}
}
