/*
 * A map point given as X and Y in a named coordinate system, with a default zoom level for showing
 * it.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class CoordinateDto : BaseDto
    {
        public double X;

        public double Y;

        public string CoordinateSystem;

        public double DefaultZoomLevel;
    }
}
