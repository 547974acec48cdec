/*
 * Describes a building: its size, its height range, when it was built, its progress and its
 * neighborhood. It also holds two outlines, Geometry and GeometryGroundLevel, each paired with the
 * GeometryMethod value recorded for it. Outlines are System.Drawing PointF lists, so their
 * coordinates are single-precision.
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
    public class BuildingDto : BaseDto
    {
        /// <summary>
        /// Acreage and BruteContents are double here but float on BuiltObjectDto, so copying a
        /// value from here to there can lose precision.
        /// </summary>
        public double Acreage;

        public int Altitude;

        public double BruteContents;

        public DateTime BuiltDate;

        public bool Found;

        public GeometryMethodOption GeometryMethod;

        public GeometryMethodOption GeometryMethodGroundLevel;

        public int HighestBuildingLayer;

        public string Identification;

        public int LowestBuildingLayer;

        public NeighborhoodDto NeighborhoodDto;

        public BuildingProgressOption Progress;

        public string Status;

        public List<PointF> Geometry = new List<PointF>();

        public List<PointF> GeometryGroundLevel = new System.Collections.Generic.List<PointF>();

        /// <summary>
        /// Unlike on AddressableObjectMarkDto, this defaults to Building instead of the enum's zero
        /// value.
        /// </summary>
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Building;
    }
}
