/*
 * Names one location and its Uid. Unlike the task DTOs, it does not derive from BaseDto.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class SmartCJMLocationDto
    {
        public string Name { get; set; } = null!;
        public string Uid { get; set; } = null!;
    }
}
