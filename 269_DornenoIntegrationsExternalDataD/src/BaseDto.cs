using System;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos
{
    /// <summary>
    /// Common base of every record a provider returns, so one result list holds persons,
    /// companies or BAG objects alike.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class BaseDto
    {
    }
}
