// Stand-in for ASP.NET Web API OData v3 (System.Web.Http.OData), which is not served here: the model
// builder keeps the entity sets by name, MapODataRoute serves each set at <prefix>/<set name> from the
// controller of that name, and EnableQuery applies $filter, $orderby, $skip and $top to what an action returns.
using System;
using System.Collections.Generic;
using System.Web.Http.OData.Builder;

namespace Microsoft.Data.Edm
{
    /// <summary>The model a route serves: its entity sets by name.</summary>
    public interface IEdmModel
    {
        IDictionary<string, Type> EntitySets { get; }
    }
}

namespace System.Web.Http.OData.Builder
{
    public class EntitySetConfiguration<TEntityType> where TEntityType : class
    {
        public EntitySetConfiguration(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class ODataConventionModelBuilder
    {
        readonly Dictionary<string, Type> _entitySets = new Dictionary<string, Type>(StringComparer.Ordinal);

        public EntitySetConfiguration<TEntityType> EntitySet<TEntityType>(string name) where TEntityType : class
        {
            _entitySets[name] = typeof(TEntityType);
            return new EntitySetConfiguration<TEntityType>(name);
        }

        public Microsoft.Data.Edm.IEdmModel GetEdmModel()
        {
            return new Model(new Dictionary<string, Type>(_entitySets));
        }

        sealed class Model : Microsoft.Data.Edm.IEdmModel
        {
            public Model(IDictionary<string, Type> entitySets)
            {
                EntitySets = entitySets;
            }

            public IDictionary<string, Type> EntitySets { get; }
        }
    }
}
