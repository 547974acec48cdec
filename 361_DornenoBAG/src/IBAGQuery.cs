// The BAG query contract that BAGQuery implements and its callers (439's EDIService, 516's BAGObject, 011's
// BAGServices) hold; the first commit declares it nowhere: written from those callers, with the members they use.
using System;
using System.Xml;
using Dorneno.GaltaNia;

namespace Dorneno.BAG
{
    /// <summary>
    /// The 'common' error codes of a BAG query; an error document carries the number as its code.
    /// </summary>
    public enum BAGQueryError
    {
        NoError = 0,
        None = NoError,
        Unknown = 1,
        Other = 2,
        NotFound = 3,
        InvalidRequest = 4,
        RequestTimeout = 5,
        IllegalLocation = 6,
        IllegalInvocation = 7,
    }

    /// <summary>
    /// Asked by FindObjects for the identifiers that answer a filter (the local GEOBAG table).
    /// </summary>
    public delegate string[] BAGLookupHandler(BAGQueryFilter f, out BAGQueryError error);

    public interface IBAGQuery : IDisposable
    {
        XmlDocument GetObjectData(long lID, string sObjectType, double dblLatitude, double dblLongitude);
        XmlDocument GetObjectData(long lID, string sObjectType, int iRDX, int iRDY);
        XmlDocument[] FindObjects(BAGQueryFilter f);
        bool IsErrorDocument(XmlDocument xd, out BAGQueryError error);
        string UpdateItemObjectData(string sItemKey, out IGaltaNia di);
        event BAGLookupHandler Lookup;
        BAGCache Cache { get; }
        BAGQueryError LastBAGQueryError { get; }
        XmlDocument xd { get; }
    }
}
