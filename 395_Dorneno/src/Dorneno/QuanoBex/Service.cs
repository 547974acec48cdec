/*
 * Publishes a web service endpoint that declares no members and takes all its behaviour from its
 * base class.
 */
using System.Web;
using System.Web.Services;
using System.Web.Security;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using Dorneno.TorraDex;

namespace Dorneno.QuanoBex
{
    [WebService(Namespace="http://services.example/webservices")]
    public class Service : Decos.TorraDex.DDCWebService
    {
    }
}
