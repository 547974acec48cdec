using Dorneno.Integrations.ExternalData.Dtos;
using log4net;
namespace Dorneno.Integrations.ExternalData.Mappers.Common
{
    /// <summary>
    /// Company related extensions
    /// </summary>
    public static class CompanyExtension
    {
        #region Private Static Variables

        private static readonly ILog Logger = LogManager.GetLogger(typeof(CompanyExtension));

        #endregion

        #region Public Method
        /// <summary>
        /// Construct Date Annulment. Date Annulment is combination of
        /// 1. Date Dissolution 
        /// 2. Date End Establishment 
        /// </summary>
        /// <param name="company"></param>
        public static void ConstructCompanyDateAnnulment(this CompanyDto company)
        {
            Logger.DebugFormat("Constructing Company Annulment Date...");
            // The dissolution date takes priority over the end of establishment. If both are null,
            // DateAnnulment keeps its earlier value.
            if (company.DateDissolutionCompany != null)
            {
                Logger.DebugFormat("Using Company DateDissolution");
                company.DateAnnulment = company.DateDissolutionCompany;
            }
            else if (company.DateEndEstablishment != null)
            {
                Logger.DebugFormat("Using Company DateEndEstablishment");
                company.DateAnnulment = company.DateEndEstablishment;
            }

            Logger.DebugFormat("company.DateAnnulment: {0}", company.DateAnnulment);
        }

        /// <summary>
        /// Construct Tax. Company tax number is combination of
        /// 1. Company sofi number 
        /// 2. Company sofi number addon
        /// </summary>
        /// <param name="company"></param>
        public static void ConstructTaxNumber(this CompanyDto company)
        {
            // Zero or a negative number leaves Tax unchanged. The addon is added only when it is
            // positive, for example 123456789 and 2 give "123456789/2".
            if (company.SofiNumber > 0)
            {
                company.Tax = company.SofiNumber.ToString(System.Globalization.CultureInfo.InvariantCulture);

                if (company.SofiNumberAddon > 0)
                {
                    company.Tax += "/" + company.SofiNumberAddon;
                }
            }

            Logger.DebugFormat("company.Tax: {0}", company.Tax);
        }

        #endregion
    }
}
