/*
 * Runs a query and returns each row as an ExpandoObject whose members are named by the query's
 * column aliases.
 */
namespace Dorneno.Kcs.Core.Repository
{
    using System.Collections.Generic;
    using NHibernate;

    public static class NHibernateExtensions
    {
        public static IList<object> DynamicList(this IQuery query)
        {
            return query.SetResultTransformer(NhTransformers.ExpandoObject).List<object>();
        }
    }
}
