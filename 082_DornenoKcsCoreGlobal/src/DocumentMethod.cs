namespace Dorneno.Kcs.Core.Global
{
    public enum DocumentMethod
    {
        /// <summary>
        /// Which kind of document to use; Both covers the other two.
        /// </summary>
        Document,
        CaseBaseDocument,
        Both
    }
}
