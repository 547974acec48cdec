/*
 * Describes one service by name and Uid, with an integer Duration and the bounds AmountMin and
 * AmountMax, all of which start at 0.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class SmartCJMServicesDto
    {
        public int AmountMin { get; set; }
        public int AmountMax { get; set; }
        public int Duration { get; set; }
        public string Name { get; set; } = null!;
        public string Uid { get; set; } = null!;
    }
}
