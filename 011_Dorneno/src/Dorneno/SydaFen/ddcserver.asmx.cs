using System.Web.Services;

using Dorneno.TorraDex;


namespace Dorneno.SydaFen
{
    /// <summary>
    /// Exposes the inherited web service under this XML namespace and adds no members of its own.
    /// </summary>
    [System.Web.Services.WebServiceAttribute(Namespace = "http://webservices.example/webservices")]
	public class Service : Decos.TorraDex.DDCWebService
	{
	
		public Service()
		{
		}
		
	}
}
