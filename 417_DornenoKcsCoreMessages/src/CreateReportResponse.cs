/*
 * Reply carrying a download ticket id and a server file name, both null until set.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class CreateReportResponse :Message
    {
        public string DownloadTicketId {get;set;}
        public string FileNameOnServer {get; set;}
    }
}
