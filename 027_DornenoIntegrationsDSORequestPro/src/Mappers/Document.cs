/*
 * Field-key strings that DocumentMapper uses for a document item's parent, date and subject.
 */
namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    internal class Document
    {
        public const string ParentKey = "ParentKey";
        public const string DocumentDate = "DocumentDate";
        public const string Subject = "Subject";
    }
}
