/*
 * Fetches persons from the EDP service and post-processes them for this handler. GetPersonById and
 * SearchPerson follow the same path: GetProvider opens a new EdpServiceConnection from the
 * settings and sets up a PersonProvider for the calling user and department, the provider returns
 * the raw list, and SetObjectSourceAndRemoveDeceasedPerson filters and tags it. Every call on an
 * instance uses the settings and object source passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.SupportClasses.Edp;
using Dorneno.Kcs.SupportClasses.PersonStUF;

namespace Dorneno.Kcs.SupportClasses.Key2GBAV
{
    public class EdpHelper
    {
        private HandlerSettings _handlerSettings;
        private string _objectSource;

        public EdpHelper(HandlerSettings handlerSettings, string objectSource)
        {
            _handlerSettings = handlerSettings;
            _objectSource = objectSource;
        }

        internal List<PersonDto> GetPersonById(List<string> personIds, string userName, string departmentName)
        {
            var provider = GetProvider(userName, departmentName);
            List<PersonDto> persons = provider.GetPersonById(personIds);
            persons = SetObjectSourceAndRemoveDeceasedPerson(persons);
            return persons;
        }

        internal List<PersonDto> SearchPerson(SearchDto dto, string userName, string departmentName)
        {
            var provider = GetProvider(userName, departmentName);
            List<PersonDto> persons = provider.SearchPerson(dto);
            persons = SetObjectSourceAndRemoveDeceasedPerson(persons);
            return persons;
        }

        /// <summary>
        /// A new connection and provider are built for every lookup; the same userName fills both
        /// User and GBAVUser, and UseBsnAsId is always true.
        /// </summary>
        private PersonProvider GetProvider(string userName, string departmentName)
        {
            var edpServiceConnection = new EdpServiceConnection(_handlerSettings.EdpServiceUrl);
            edpServiceConnection.InitConnection();
            return new PersonProvider(edpServiceConnection.KcsEdpClient)
                        {
                            User = userName,
                            GBAVUser = userName,
                            SenderApplicationGBAV = this._handlerSettings.Application,
                            Department = departmentName,
                            Maskers = _handlerSettings.Maskers,
                            SubscribeCodeGBAV = _handlerSettings.SubscribeCodeGBA.ToString(CultureInfo.InvariantCulture),
                            Key2GBAVUrl = _handlerSettings.WebUrl,
                            UseBsnAsId = true
                        };
        }

        private List<PersonDto> SetObjectSourceAndRemoveDeceasedPerson(List<PersonDto> persons)
        {
            // Null or empty input is returned as it is, without tagging.
            if (persons == null || (persons.Any()) == false)
            {
                return persons;
            }
            //Remove deceased person if checking is enabled
            if (!_handlerSettings.ShowDeceasedPersonInSearchResult)
            {
                // A person is kept only if Details exists and DateOfExpiration is unset or equal
                // to DateTime.MinValue: one with an expiration on any real day is dropped, and so
                // is one with null Details. When deceased persons are shown, this filter is
                // skipped and persons with null Details stay.
                persons = persons.Where(x => x.Details != null && (((x.Details.DateOfExpiration.HasValue) == false) || ((x.Details.DateOfExpiration.HasValue) && x.Details.DateOfExpiration == DateTime.MinValue))).ToList();
            }

            // Each remaining person is stamped with this handler's object source.
            persons.ForEach(x => x.ObjectSource = _objectSource);
            return persons;
        }
    }
}
