/*
 * Links one phone number to a matched object, recorded as identifier, type and source strings.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Phone.Dtos
{
    [Serializable]
    [Schema(ClassType.Model)]


    public class CallerInfoDto
    {

        public string PhoneNumber;
        public string ObjectId;
        public string ObjectType;
        public string ObjectSource;

    }
    
}
