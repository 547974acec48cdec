using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    /// <summary>
    /// A Qmatic branch from the branches list (281); the caller picks one by its public id.
    /// </summary>
    [Serializable]
    [Schema(ClassType.Entity)]
    public class QmaticLocationDto
    {
        public string Name { get; set; } = null!;
        public string PublicId { get; set; } = null!;
    }
}
