/*
 * Registers with Ninject the handler class for each of three message types, so that resolving
 * IHandleMessages for a request type yields its handler.
 */
using Dorneno.Integrations.StUFLVO.Messages;
using Dorneno.Integrations.StUFLVO.Messages.Forward;
using Ninject.Modules;
using Rebus.Handlers;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
	public class BindingModule : NinjectModule
	{
		public override void Load()
		{
			this.Bind<IHandleMessages<CaseChangedRequest>>().To<HandleCaseChanged>();
			this.Bind<IHandleMessages<ForwardToBackOfficeRequest>>().To<HandleForwardToBackofficeMessage>();
			this.Bind<IHandleMessages<ForwardToOloRequest>>().To<HandleForwardToOloMessage>();
		}
	}
}
