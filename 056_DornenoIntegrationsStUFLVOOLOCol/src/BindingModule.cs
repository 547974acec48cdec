/*
 * Ninject module whose Load is empty, so loading it adds no bindings.
 */
using Ninject.Modules;

namespace Dorneno.Integrations.StUFLVO.OLOCollector
{
	public class BindingModule : NinjectModule
	{
		public override void Load()
		{
		}
	}
}
