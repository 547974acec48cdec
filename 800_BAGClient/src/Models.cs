// The BAG2 service's objects as the client hands them to 361's BAG2Svc and 460's geo service (see Client.cs): with the
// members they read.
using System;
using System.Collections.Generic;

namespace BAG.Client
{
	public enum AddresseerbaarObjectType
	{
		Verblijfsobject,
		Standplaats,
		Ligplaats,
	}

	/// <summary>
	/// The BAG object states; BAG2Svc writes a name as text ("VerblijfsobjectInGebruik_nietIngemeten" is
	/// "Verblijfsobject in gebruik (niet ingemeten)").
	/// </summary>
	public enum ObjectStatus
	{
		Unknown,
		VerblijfsobjectGevormd,
		NietGerealiseerdVerblijfsobject,
		VerblijfsobjectInGebruik_nietIngemeten,
		VerblijfsobjectInGebruik,
		VerblijfsobjectIngetrokken,
		VerblijfsobjectBuitenGebruik,
		PlaatsAangewezen,
		PlaatsIngetrokken,
		BouwvergunningVerleend,
		NietGerealiseerdPand,
		BouwGestart,
		PandInGebruik_nietIngemeten,
		PandInGebruik,
		SloopvergunningVerleend,
		PandGesloopt,
		PandBuitenGebruik,
		NaamgevingUitgegeven,
		NaamgevingIngetrokken,
	}

	public enum BAGObjectQueryResult
	{
		Succes,
		NotFound,
		InvalidQuery,
	}

	/// <summary>A point in RD coordinates (Rijksdriehoek, metres).</summary>
	public class BAGPoint
	{
		public double X { get; set; }
		public double Y { get; set; }
	}

	/// <summary>An outline in RD coordinates.</summary>
	public class BAGPolygon
	{
		public List<BAGPoint> Points { get; set; }
	}

	/// <summary>What every BAG object carries: its id, its state and the document that set it.</summary>
	public abstract class BAGObject
	{
		public long Id { get; set; }
		public bool UnderInvestigation { get; set; }
		public bool Noted { get; set; }
		public DateTimeOffset ValidityStartDate { get; set; }
		public DateTimeOffset? ValidityEndDate { get; set; }
		public DateTimeOffset DocumentDate { get; set; }
		public string DocumentNumber { get; set; }
		public ObjectStatus Status { get; set; }
	}

	public class Gemeente
	{
		public long Code { get; set; }
		public string Name { get; set; }
	}

	public class Woonplaats
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public Gemeente Gemeente { get; set; }
	}

	public class OpenbareRuimte
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public DateTimeOffset ValidityStartDate { get; set; }
		public DateTimeOffset? ValidityEndDate { get; set; }
		public Woonplaats Woonplaats { get; set; }
	}

	public class Nummeraanduiding : BAGObject
	{
		public int HouseNumber { get; set; }
		public string HouseLetter { get; set; }
		public string HouseNumberAddition { get; set; }
		public string PostalCode { get; set; }
		public OpenbareRuimte OpenbareRuimte { get; set; }
		/// <summary>The place when it is not that of the public space.</summary>
		public Woonplaats Woonplaats { get; set; }
	}

	public class Pand : BAGObject
	{
		public DateTimeOffset LastUpdated { get; set; }
		public int OriginalConstructionYear { get; set; }
		public BAGPolygon Outline { get; set; }
		public BAGPoint Location { get; set; }
	}

	public class AdresseerbaarObject : BAGObject
	{
		public AddresseerbaarObjectType ObjectType { get; set; }
		public DateTimeOffset LastUpdated { get; set; }
		public BAGPolygon Outline { get; set; }
		public BAGPoint Location { get; set; }
		public Nummeraanduiding MainNummeraanduiding { get; set; }
		public Nummeraanduiding SecondaryNummeraanduiding { get; set; }
		/// <summary>Floor area in m² (verblijfsobject only).</summary>
		public int? Surface { get; set; }
		/// <summary>The purposes of use, separated by ';'.</summary>
		public string Purposes { get; set; }
		public Pand Pand { get; set; }
		public List<Pand> OtherBuildings { get; set; }
	}

	public class GeoObjectResponse
	{
		public AdresseerbaarObject AdresseerbaarObject { get; set; }
		public Pand Pand { get; set; }
	}

	/// <summary>A search: a location ("x y distance" in RD), a postal code, or a street, house number and city.</summary>
	public class BAGObjectQuery
	{
		public string Location { get; set; }
		public string StreetName { get; set; }
		public string PostalCode { get; set; }
		public int? HouseNumber { get; set; }
		public string HouseLetter { get; set; }
		public string HouseNumberAddition { get; set; }
		public string City { get; set; }
	}

	public class AdresseerbaarObjectResponse
	{
		public BAGObjectQueryResult QueryResult { get; set; }
		public List<AdresseerbaarObject> Data { get; set; }
	}

	/// <summary>An address whose location is asked.</summary>
	public class BAGLocationQuery
	{
		public string PostalCode { get; set; }
		public int HouseNumber { get; set; }
		public string HouseLetter { get; set; }
		public string HouseNumberAddition { get; set; }
	}

	/// <summary>An object whose changes since a time are asked.</summary>
	public class BAGSyncQuery
	{
		public long Id { get; set; }
		public DateTimeOffset UpdatedSince { get; set; }
	}

	public class BAGObjectNotUpdated
	{
		public long Id { get; set; }
		public DateTimeOffset LastUpdated { get; set; }
	}

	public class BAGSyncQueryResult
	{
		public List<AdresseerbaarObject> Updated { get; set; }
		public List<BAGObjectNotUpdated> NotUpdated { get; set; }
		public List<long> NotFound { get; set; }
	}
}
