/*
 * Requests a person lookup by a list of email addresses, stored in the emailList property. The
 * class is Serializable and Schema-tagged but has no Domain tag.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System.Collections.Generic;
using System;

namespace Dorneno.Kcs.Persons.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]

   
    public class SearchPersonByEmailAddressRequest : Message
    {
        public SearchPersonByEmailAddressRequest(List<string> emailList)
        {
            this.emailList = emailList;
        }

        /// <summary>
        /// With this constructor emailList stays null until it is set.
        /// </summary>
        public SearchPersonByEmailAddressRequest()
        {
        }

        public List<string> emailList { get; set; }
    }
}
