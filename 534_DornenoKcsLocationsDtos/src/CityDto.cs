/*
 * Describes a city by its code, names, status and informal flag, its owning municipality, and an
 * outline of PointFDto points.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class CityDto : BaseDto
    {
        public string Code;

        public bool Informal;

        public MunicipalityDto MunicipalityDto;

        /// <summary>
        /// With IsNullable set, XmlSerializer writes a null Name as an element marked nil rather
        /// than leaving the element out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Name;

        public string Status;

        public string NameNen;

        public List<PointFDto> Geometry = new System.Collections.Generic.List<PointFDto>();
    }
}
