/*
 * Request pairing a PhoneDto with a LogReportAction, alongside the action enum, where several
 * names are aliases that share one value.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Messages
{
    [Serializable, Schema(Dorneno.Kcs.Core.Global.ClassType.Internal), NoTransaction, NoAuthenticationRequired]
    public class LogNewPhoneCallIdRequest
    {
        public PhoneDto PhoneDto { get; set; }

        /// <summary>
        /// Insert is 0, the enum's default value, so an Action never assigned and an explicit
        /// Insert cannot be told apart.
        /// </summary>
        public LogReportAction Action { get; set; } = LogReportAction.Insert;
    }

    public enum LogReportAction
    {
        Insert,
        Update,
        Delete,
        /// <summary>
        /// Create and Add both equal Insert (0), and SENT equals SEND (3), so a switch cannot list
        /// both names of a pair, and ToString on 0 may return any of its names.
        /// </summary>
        Create = Insert,
        SEND = 3,
        EmailCounts = 4,
        Add = Insert,
        SENT = SEND,
        /// <summary>
        /// Computed from EmailCounts, so StartCall is 4 + 1 = 5.
        /// </summary>
        StartCall = EmailCounts + 1
    }
}
