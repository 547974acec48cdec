/*
 * Describes a built object by area, volume, progress, validity and point and surface outlines.
 * Residential or other detail goes in one of two sub-objects. ObjectType records the kind
 * separately from which sub-object is filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{

    [Serializable]
    [Schema((ClassType)2)]
    public class BuiltObjectDto
    {
        public BuiltObjectDtoTypeOption ObjectType;
        public float Acreage;

        public AcreageMeasurementOption AcreageMeasurement;

        /// <summary>
        /// Typed as BuiltObjectDestinationDto, a code plus description, not as the
        /// ArchitecturalDestinationOption enum.
        /// </summary>
        public BuiltObjectDestinationDto ArchitecturalDestinationDto;

        public float BruteContents;

        public BuildingProgressOption BuildingProgress;

        public DateTime EndDateValidity;

        public string Identification;

        public DateTime StartDateValidity;

        public string UsageGoal;

        public ResidentialObjectDto ResidentialObjectDto;

        public OtherBuiltObjectDto OtherBuiltObjectDto;

        public List<PointF> PointGeometry = new List<PointF>();

        public List<PointF> SurfaceGeometry = new List<PointF>();
    }
}
