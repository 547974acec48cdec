/*
 * Describes a public space as the municipality records it: identifier, names, state, type,
 * validity period and a PointF outline. PublicSpaceDto links to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Locations.Dtos
{

    [Serializable]
    [Schema((ClassType)2)]
    public class MunicipalPublicSpaceDto : BaseDto
    {
        public DateTime EndDateValidity;

        public bool Found;

        public string Identification;

        public MunicipalityDto MunicipalityDto;

        public DateTime StartDateValidity;

        /// <summary>
        /// A null StreetName is written to XML as a nil element, while a null Name on the next line
        /// is left out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string StreetName;

        public string Name;

        public string State;

        public string MunicipalPublicSpaceType;

        public List<PointF> Geometry = new System.Collections.Generic.List<PointF>();
    }
}
