namespace Dorneno.Integrations.StUFZKN.Common.BusinessExceptions
{
    /// <summary>
    /// The StUF-ZKN business exception codes (the names of <see cref="BusinessExceptions"/>), by kind.
    /// </summary>
    public static class StUFZKNException
    {
        public enum DuplicateDocumentRequest
        {
            DRE100001
        }
    }
}
