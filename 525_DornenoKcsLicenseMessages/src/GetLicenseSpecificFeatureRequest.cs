/*
 * A serializable message type that declares no data of its own beyond its Message base.
 */
using System;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.License.Dtos;

namespace Dorneno.Kcs.License.Messages
{
    [Serializable]
    public class GetLicenseSpecificFeatureRequest : Message
    {
        public GetLicenseSpecificFeatureRequest()
        {

        }
    }
}
