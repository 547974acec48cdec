/*
 * Identifies a district by code and name within a municipality, with its outline as PointF points;
 * NeighborhoodDto refers to it.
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
    public class DistrictDto : BaseDto
    {
        public int Code;

        public MunicipalityDto MunicipalityDto;

        public string Name;

        public List<PointF> Geometry = new List<PointF>();
    }
}
