/*
 * Holds two search checks: whether a search carries enough criteria, and whether a user name is in
 * the configured list of users allowed to search. Only IsAuthorizedUser uses the HandlerSettings
 * passed to the constructor.
 */
using System;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using log4net;

namespace Dorneno.Kcs.SupportClasses.Key2GBAV
{
    public  class Global
    {
        private ILog _logger;
        private HandlerSettings _handlerSettings;

        public Global( HandlerSettings handlerSettings)
        {
            _handlerSettings = handlerSettings;
            this._logger=LogManager.GetLogger(typeof(Global));
        }

        /// <summary>
        /// Counts string and date criteria together and refuses a search made of the surname alone:
        /// the surname by itself gives count 1 and false, the surname plus one date gives 2 and
        /// true, and no criteria give 0 and false.
        /// </summary>
        public bool CheckForSufficientSearchableCriteria(SearchDto searchDto)
        {
            int count = 0;
            bool isSurnameSet = false;

            if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
            {
                count = searchDto.StringCriteriaList.Count;
                if (searchDto.StringCriteriaList.Any(stringCriteriaDto => string.Compare(stringCriteriaDto.Name, "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.SURNAME", StringComparison.OrdinalIgnoreCase) == 0))
                {
                    isSurnameSet = true;
                }
            }

            if (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Count > 0)
            {
                count += searchDto.DateCriteriaList.Count;
            }

            if (isSurnameSet && count == 1)
            {
                return false;
            }

            return count != 0;
        }

        public bool IsAuthorizedUser(string userName)
        {
            bool isAuthorized = false;
            string userListInSetting = _handlerSettings.AuthorizedUserListForSearch;
            _logger.Debug(string.Format("Authorizing user [{0}] and settings [{1}]", userName, userListInSetting));
            // A null or empty user name or list always yields false.
            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(userListInSetting))
            {
                // Names are matched whole and case-insensitively after splitting on ';' without
                // trimming, so the list "ALPHA; BETA" does not match "beta", because its entry is
                // " BETA".
                var list = userListInSetting.ToUpperInvariant().Split(';').ToList();
                if (list.Contains(userName.ToUpperInvariant()))
                {
                    isAuthorized = true;
                }
            }

            _logger.Debug( string.Format("Authorized Result = [{0}]", isAuthorized ? "SUCCESS" : "FAILED"));
            return isAuthorized;
        }
    }
}
