/*
 * Holds one shared result transformer that turns each NHibernate result row into an ExpandoObject
 * keyed by column alias.
 */
namespace Dorneno.Kcs.Core.Repository
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Dynamic;
    using NHibernate.Transform;

    public static class NhTransformers
    {
        public static readonly IResultTransformer ExpandoObject = new ExpandoObjectResultSetTransformer();

        private class ExpandoObjectResultSetTransformer : IResultTransformer
        {
            public IList TransformList(IList collection)
            {
                return collection;
            }

            public object TransformTuple(object[] tuple, string[] aliases)
            {
                var result = new ExpandoObject();
                var dict = (IDictionary<string, object>)result;
                for (int i = 0; i < tuple.Length; i++)
                {
                    var alias = aliases[i];
                    // Columns without an alias are dropped; TransformList passes the finished list
                    // through unchanged.
                    if (alias != null)
                    {
                        dict[alias] = tuple[i];
                    }
                }

                return result;
            }
        }
    }
}
