/*
 * Empty request type, not derived from Message; its type and attributes are all it carries.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Messages
{
    [Serializable, Schema(Dorneno.Kcs.Core.Global.ClassType.Internal), NoTransaction, NoAuthenticationRequired]
    public class LogEmployeeDataRequest
    {
    }
}
