namespace Dorneno.Kcs.Domains.Eduarte
{
    /// <summary>
    /// These values must match the last segment of ObjectSource and the rights names under
    /// "Dorneno.Kcs.Domains."; changing one breaks detail dispatch and authorization.
    /// </summary>
    internal class DomainName
    {
        internal const string Commitment = "Verbintenis";
        internal const string Internship = "Stage";
        internal const string Intake = "Intake";
        internal const string Absence = "Verzuim";
        internal const string Relative = "Relatie";
    }
}
