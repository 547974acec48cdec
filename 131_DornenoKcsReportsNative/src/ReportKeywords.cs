namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// The section keys of the report settings, as the reports look them up.
    /// </summary>
    internal static class ReportKeywords
    {
        public const string CALLBACKFAILEDATTEMPTS = "CALLBACKFAILEDATTEMPTS";
        public const string CALLBACKNOTEAVERAGEHANDLINGTIME = "CALLBACKNOTEAVERAGEHANDLINGTIME";
        public const string CALLBACKNOTESSUMMARY = "CALLBACKNOTESSUMMARY";
        public const string CONTACTSPERCHANNEL = "CONTACTSPERCHANNEL";
        public const string CONTACTSPEREMAILCHANNEL = "CONTACTSPEREMAILCHANNEL";
        public const string CONTACTSPERFACEBOOKCHANNEL = "CONTACTSPERFACEBOOKCHANNEL";
        public const string CONTACTSPERHANDLING = "CONTACTSPERHANDLING";
        public const string CONTACTSPERPERIOD = "CONTACTSPERPERIOD";
        public const string CONTACTSPERPHONECHANNEL = "CONTACTSPERPHONECHANNEL";
        public const string CONTACTSPERQUESTIONANSWER = "CONTACTSPERQUESTIONANSWER";
        public const string CONTACTSPERTWITTERCHANNEL = "CONTACTSPERTWITTERCHANNEL";
        public const string CONTACTSPERWHATSAPPCHANNEL = "CONTACTSPERWHATSAPPCHANNEL";
        public const string CREATEDCASESANDDOCUMENTS = "CREATEDCASESANDDOCUMENTS";
        public const string EMAILMETRIC = "EMAILMETRIC";
        public const string EMPLOYEESUMMARY = "EMPLOYEESUMMARY";
        public const string PHONEMETRIC = "PHONEMETRIC";
        public const string POPULARFAQS = "POPULARFAQS";
        public const string POPULARPRODUCTS = "POPULARPRODUCTS";
        public const string POPULARTHEMEPAGES = "POPULARTHEMEPAGES";
    }
}
