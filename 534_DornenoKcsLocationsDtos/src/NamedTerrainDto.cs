/*
 * Describes a named terrain by identifier, validity period and PointF outline. Detail for a site,
 * an anchorage or other terrain goes in one of three sub-objects, while ObjectType records the
 * kind separately.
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
    public class NamedTerrainDto
    {
        public DateTime EndDateValidity;

        public string Identification;

        public DateTime StartDateValidity;

        public SiteDto SiteDto;

        public AnchorageDto AnchorageDto;

        public OtherTerrainDto OtherTerrainDto;

        public NamedTerrainDtoTypeOption ObjectType;

        public List<PointF> Geometry = new System.Collections.Generic.List<PointF>();
    }
}
