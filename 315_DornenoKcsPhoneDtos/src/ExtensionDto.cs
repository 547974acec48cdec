/*
 * Holds a phone extension's login credentials, its phone link and its device, whose type is stored
 * as a plain integer.
 */
using Dorneno.Kcs.Core.Dtos;
using System;


namespace Dorneno.Kcs.Phone.Dtos
{
    [Serializable]
    [Dorneno.Kcs.Core.Global.Schema(Dorneno.Kcs.Core.Global.ClassType.Model)]
    public class ExtensionDto : BaseDto
    {
        public string LoginName;
        public string LoginPassword;
        public string PhoneId;

        public int DeviceType;
        public string DeviceValue;
    }
}
