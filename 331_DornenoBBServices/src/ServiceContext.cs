/*
 * Creates the two services from dependencies given to the constructor: the validation service goes
 * to BBService, and the repository factory goes to ConnectService.
 */
using Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService;
using Dorneno.BB.Repositories.Interfaces;
using Dorneno.BB.Services.Interfaces;

namespace Dorneno.BB.Services
{
	public class ServiceContext : IServiceContext
	{
		private readonly IRepositoryFactory repositoryFactory;
		private readonly IBerichtenboxValidatieService berichtenboxValidatieService;

		public ServiceContext(IRepositoryFactory repositoryFactory, IBerichtenboxValidatieService berichtenboxValidatieService)
        {
            this.repositoryFactory = repositoryFactory;
			this.berichtenboxValidatieService = berichtenboxValidatieService;
        }

		public IBBService BbService
		{
			get
			{
				// Each read builds a new instance, since no service object is cached here.
				return new BBService(berichtenboxValidatieService);
			}
		}

		public IConnectService ConnectService
		{
			// Each access returns a fresh ConnectService, and all of them share one repository
			// factory.
			get { return new ConnectService(repositoryFactory); }
		}
	}
}
