/*
 * Serializable point with double-precision X and Y, both zero after the parameterless constructor.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class PointFDto 
    {
        public double X;
        public double Y;
        public PointFDto()
        {
        }
    }
}
