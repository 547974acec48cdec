/*
 * Request naming entity ids, a DocumentFormat and a search query string. It declares no
 * constructor, so all three start at their defaults.
 */
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Messages
{
    [Serializable]
    [Schema(ClassType.Message)]
    public class CreateReportRequest :Message
    {
        public List<String> EntityIdList { get; set; }
        public DocumentFormat DocumentFormat { get; set; }
        public string SearchQuery { get; set; }
    }
}
