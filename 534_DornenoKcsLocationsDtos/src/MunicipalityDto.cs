/*
 * Describes a municipality by its code, names and validity period. Its outline is a list of
 * PointFDto points, unlike the PointF lists on districts and neighborhoods.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class MunicipalityDto : BaseDto
    {
        public DateTime EndDateValidity;

        public int MunicipalityCode;

        public string Name;

        public string NameNen;

        public DateTime StartDateValidity;

        public List<PointFDto> Geometry = new List<PointFDto>();
    }
}
