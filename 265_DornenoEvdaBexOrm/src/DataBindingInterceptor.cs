/*
 * Reports an entity's name as its base type's full name when its runtime type's full name ends in
 * "Proxy", and otherwise uses the default name.
 */
namespace Dorneno.EvdaBex.Orm
{
	using NHibernate;

	public class DataBindingInterceptor : EmptyInterceptor
	{
		public override string GetEntityName(object entity)
		{
			var type = entity.GetType();
			if (type.FullName.EndsWith("Proxy"))
				return type.BaseType.FullName;

			return base.GetEntityName(entity);
		}
	}
}
