// Data contracts of the generated OpusWebService client that Service.cs does not hold, written from
// their callers (ServiceSingleton, the client in Reference.cs): only the members those read.
#pragma warning disable 1591

namespace Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService {
    using System.Runtime.Serialization;

    [DataContract(Name="EntityTO", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class EntityTO {
        [DataMember(IsRequired=true)]
        public System.Guid Id { get; set; }

        [DataMember(IsRequired=true)]
        public System.Guid EntityTypeId { get; set; }

        [DataMember(EmitDefaultValue=false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue=false)]
        public PropertyValueTO[] PropertyValues { get; set; }
    }

    [DataContract(Name="EntityTypeTO", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class EntityTypeTO {
    }

    [DataContract(Name="MainPropertyCategoryTO", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class MainPropertyCategoryTO {
        [DataMember(EmitDefaultValue=false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue=false)]
        public PropertyCategoryTO[] Categories { get; set; }
    }

    [DataContract(Name="PropertyCategoryTO", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class PropertyCategoryTO {
        [DataMember(IsRequired=true)]
        public System.Guid Id { get; set; }

        [DataMember(EmitDefaultValue=false)]
        public string Name { get; set; }
    }

    [DataContract(Name="PropertyTO", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class PropertyTO {
        [DataMember(IsRequired=true)]
        public System.Guid Id { get; set; }

        [DataMember(EmitDefaultValue=false)]
        public string Name { get; set; }

        [DataMember(IsRequired=true)]
        public System.Nullable<System.Guid> CategoryId { get; set; }
    }

    [DataContract(Name="PropertyValueTO", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    [KnownType(typeof(ArrayOfGuid))]
    public class PropertyValueTO {
        [DataMember(EmitDefaultValue=false)]
        public string PropertyName { get; set; }

        [DataMember(EmitDefaultValue=false)]
        public object Value { get; set; }
    }

    [DataContract(Name="TreeIndexTO", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class TreeIndexTO {
    }

    [DataContract(Name="IndexNodeTO", Namespace="Jaldetro.CatalogSystem.PublishedCatalog.Services.OpusWebService")]
    public class IndexNodeTO {
    }
}
