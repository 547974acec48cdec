namespace Dorneno.Integrations.StUFLVO.Common.SQL
{
    /// <summary>
    /// Interface for the database communication
    /// </summary>
    public interface IDBUtility
    {
        /// <summary>
        /// Method to check if a case is already processed
        /// </summary>
        /// <param name="caseId">Case id for which processed flag has to be set</param>
        /// <returns>returns true if not processed yet</returns>
        bool IsCaseProcessed(string caseId);

        /// <summary>
        /// Method to set a case is processed
        /// </summary>
        /// <param name="caseId">Case id for which processed flag has to be set</param>
        /// <returns>returns true if case is updated</returns>
        bool SetCaseProcessed(string caseId);
    }
}
