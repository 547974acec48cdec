using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.Products.Messages
{
    /// <summary>
    /// Carries no fields of its own; the handler selects the appointment related products without
    /// any criteria from the caller.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Message)]
    [Domain(EntityFqdn.Products, MessageActionType.Process)]

    /// <summary>
    ///  A Request message for quering fetching product details related to appointment product
    /// </summary>
    public class FetchAppointmentRelatedProductRequest : Message
    {
    }
}
