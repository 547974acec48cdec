/*
 * Describes a neighborhood by code, name, validity period and PointF outline, nested in a
 * district. BuildingDto.NeighborhoodDto refers to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{

    [Serializable]
    [Schema((ClassType)2)]
    public class NeighborhoodDto : BaseDto
    {
        public int Code;

        public DistrictDto DistrictDto;

        public DateTime EndDateValidity;

        public string Name;

        public DateTime StartDateValidity;

        public List<PointF> Geometry = new List<PointF>();
    }
}
