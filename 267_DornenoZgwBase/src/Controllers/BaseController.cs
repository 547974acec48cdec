using Dorneno.DornenoApp;
using Dorneno.Zgw.Base.Filters;
using Dorneno.Zgw.Common;
using Newtonsoft.Json;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Results;
using System.Web.Http.Routing;

namespace Dorneno.Zgw.Base.Controllers
{
	[JWTAuthentication]
	public class BaseController : BaseControllerBase
	{
		public BaseController()
		{
		}
	}

	public class BaseControllerBase : ApiController
	{
		/// <summary>A partial update's JSON body as the resource it updates; members the body leaves out stay unset.</summary>
		protected T ConvertObjectTo<T>(object body)
		{
			return body == null ? default(T) : Utility.DeserializeObject<T>(JsonConvert.SerializeObject(body), true);
		}

		private App m_App;
		private ServiceContext _serviceContext;

		public App App
		{
			get
			{
				if (m_App == null)
				{
					m_App = EvdaBex.CommonWeb.DornenoApp;
				}
				return m_App;
			}
			set
			{
				m_App = value;
			}
		}

		/// <summary>
		/// Determines the CLIENT_ID to use when creating the response
		/// </summary>
		public string ClientId
		{
			get;
			set;
		}

		/// <summary>
		/// Returns the service context to use for service layer calls
		/// </summary>
		public ServiceContext ServiceContext
		{
			get
			{
				if (_serviceContext == null)
				{
					_serviceContext = new ServiceContext();
					_serviceContext.App = this.App;
					_serviceContext.ApiVersion = this.Request.GetRequestedApiVersion();
					_serviceContext.ClientId = this.ClientId;
				}
				return _serviceContext;
			}
			set
			{
				_serviceContext = value;
			}
		}
	}

}
