/*
 * Holds the field-key strings that CaseMapper uses when it fills the fields of a case item for the
 * REST API.
 */
namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    internal class Case
    {
        public const string ParentKey = "ParentKey";        
        public const string ItemtypeKey = "Itemtype_key";    
        public const string Description = "Description";
        public const string ExternalId = "ExternalId";
        public const string RegistrationDate = "RegistrationDate";
    }
}
