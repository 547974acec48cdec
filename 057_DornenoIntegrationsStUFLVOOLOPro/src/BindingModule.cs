/*
 * Registers HandleOLOProcessorRequest with Ninject as the Rebus handler that receives incoming
 * StufLvoRequest messages.
 */
using Dorneno.Integrations.StUFLVO.Messages.Reception;
using Ninject.Modules;
using Rebus.Handlers;

namespace Dorneno.Integrations.StUFLVO.OLOProcessor
{
    public class BindingModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IHandleMessages<StufLvoRequest>>().To<HandleOLOProcessorRequest>();
        }
    }
}
