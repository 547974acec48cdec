namespace Dorneno.Kcs.Core.Global
{
    public enum DocumentMethod
    {
        /// <summary>
        /// Which kind of document to use; Both covers the other two.
        /// </summary>
        Document,
        CaseBaseDocument,
        Both,
        // The document method setting of the VelviVia documents connector (527) also names these.
        NotSet,
        None = NotSet,
        Old,
        WorkflowFlag
    }
}
