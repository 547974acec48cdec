// The tokens through which a page's images are read while a document is made from it (011's decision list): each is a
// DDC token (DornenoNonce, kept in DECOSCACHE), taken out again once the document exists.
namespace Dorneno.DornenoApp
{
	public partial class AppBlob
	{
		/// <summary>Takes the token out of the cache, so that it opens nothing any more.</summary>
		public void RemoveToken(string sToken)
		{
			DornenoNonce.GetAndRemoveNonce(m_App, sToken, "RemoveToken");
		}
	}
}
