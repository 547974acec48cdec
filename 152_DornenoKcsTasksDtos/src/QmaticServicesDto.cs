/*
 * Holds one service entry whose durations and timestamps are typed as strings, so callers must
 * parse them. Only Active and PublicEnabled are typed values, and both start false.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class QmaticServicesDto
    {
        public string AdditionalCustomerDuration { get; set; } = null!;
        public string Duration { get; set; } = null!;
        public string Name { get; set; } = null!;
        public string PublicId { get; set; } = null!;
        public bool Active { get; set; } = false;
        public bool PublicEnabled { get; set; } = false;
        public string Custom { get; set; } = null!;
        public string Updated { get; set; } = null!;
        public string Created { get; set; } = null!;
    }
}
