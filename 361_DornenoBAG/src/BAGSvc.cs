/*
 * Queries the Kadaster ObjectBevragenApd SOAP service for BAG address objects and buildings and
 * writes each answer as XML into the xd document inherited from BAGQuery. Lookups by decoded
 * numeric ID, batches of identifiers and address filters each build an
 * ObjectBevragenApdRequestVraag, set up the client through ConfigureService, and try the call up
 * to three times on WebException. The Append methods turn reply products into elements, either
 * under the current root of xd or under a new root named after the object type. Failures become
 * error documents through SetErrorDocument, and answers built through ProcessOneReply are also put
 * in Cache under the answer ID the Append methods return.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml;
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Geolocation = Dorneno.Geo.GeoBAG;
using Dorneno.EvdaBex;
using Dorneno.BAG.GML;
using Dorneno.BAG.BAGLV2;
using System.Globalization;


namespace Dorneno.BAG
{
	/// <summary>
	/// Subclass of BAGQuery that fills the inherited xd document, Cache and error state from live
	/// service calls; in GetObjects and FindObjects the base class runs first, and the service is
	/// asked only for what the base leaves unanswered.
	/// </summary>
	class BAGSvc : BAGQuery
	{
		/// <summary>
		/// Client certificate from the certificate constructor; ConfigureService attaches it only
		/// when the user name and password are not both set.
		/// </summary>
		X509Certificate2 m_oCert;
		string m_sUserName;
		string m_sUserPassword;
		/// <summary>
		/// Endpoint kept by the certificate constructor and overwritten by the other one;
		/// ConfigureService passes it through CorrectKadasterServiceUrl before each call.
		/// </summary>
		string m_sServiceUrl = @"https://service30.kadaster.nl/lvbag/bag-bevragen/20150501/ObjectBevragenApd";

		/// <summary>
		/// Constructor for a Certificate login
		/// </summary>
		/// <param name="oCert">The client certificate to use for login</param>
		internal BAGSvc(X509Certificate2 oCert)
		{
			// Called in both constructors, so every instance has gone through
			// DornenoGlobal.EnsureSecurityProtocol before its first service call.
			DornenoGlobal.EnsureSecurityProtocol();
			m_oCert = oCert;
		}

		/// <summary>
		/// Constructor for a direct service url login
		/// </summary>
		/// <param name="sServiceUrl">The service url</param>
		/// <param name="sUserName">The username to use for login</param>
		/// <param name="sUserPassword">The password to use for login</param>
		internal BAGSvc(string sServiceUrl, string sUserName, string sUserPassword)
		{
			DornenoGlobal.EnsureSecurityProtocol();
			// A null URL here leaves svc.Url unchanged, because ConfigureService skips the
			// assignment when this field is null.
			m_sServiceUrl = sServiceUrl;
			m_sUserName = sUserName;
			m_sUserPassword = sUserPassword;
		}

		public override void Dispose()
		{
			// Drops the certificate reference before the base class disposes its own state; the
			// certificate object itself is not disposed here.
			m_oCert = null;
			base.Dispose();
		}

		/// <summary>
		/// Looks up one object by its numeric ID and writes it under the current root of xd,
		/// returning true on success. LastBAGQueryError is reset first and ends as NoError,
		/// RequestTimeout, NotFound or Other; bSetErrorDocument only decides whether xd is also
		/// replaced by an error document.
		/// </summary>
		internal override bool GetObjectDataInternal(long lID, string sObjectType, bool bSetErrorDocument = true)
		{
			try
			{
				this.LastBAGQueryError = BAGQueryError.NoError;
				// The decoded string is what the request carries; lID itself is never sent.
				string sVal = Geolocation.DecodeBAGID(lID);
				// Any object type other than the four named cases is sent with this
				// adresseerbaarobjectId type.
				BAGObjectIdType id = BAGObjectIdType.adresseerbaarobjectId;

				switch (sObjectType)
				{
					case "Verblijfsobject":
						id = BAGObjectIdType.verblijfsobjectId;
						break;
					case "Standplaats":
						id = BAGObjectIdType.standplaatsId;
						break;
					case "Ligplaats":
						id = BAGObjectIdType.ligplaatsId;
						break;
					case "Pand":
						// GetBuilding always writes an error document on failure, whatever
						// bSetErrorDocument says, and that sets LastBAGQueryError.
						return GetBuilding(sVal);
					default:
						break;
				}

				// Configure the service:
				using (ObjectBevragenApd_v20150501Service svc = new ObjectBevragenApd_v20150501Service())
				{
					this.ConfigureService(svc);

					// Build request:
					ObjectBevragenApdRequestVraag oRequest = new ObjectBevragenApdRequestVraag();
					oRequest.Item = new ObjectBevragenApdADO();
					oRequest.Item.APD = new APD();
					// woonplaatsGeometrie is set to false in every request built in this class.
					oRequest.Item.woonplaatsGeometrie = false;

					ObjectBevragenApdADOSelectie objSelection = new ObjectBevragenApdADOSelectie();
					((ObjectBevragenApdADO)oRequest.Item).selectie = objSelection;

					objSelection.Item = new ADOID();
					((ADOID)objSelection.Item).Items = new string[] { sVal };
					((ADOID)objSelection.Item).ItemsElementName = new BAGObjectIdType[] { id };

					// Call the service:
					ObjectBevragenApdResponseAntwoord oResponse = null;
					// Up to three attempts, with a 500 ms pause after each failed one, the last
					// included. Only WebException is retried; any other exception leaves the loop
					// for the outer catch and is reported as Other. With the 10 s timeout from
					// ConfigureService, an endpoint that never answers can hold the caller for
					// about 31.5 s.
					for (int i = 0; i < 3; ++i)
					{
						try
						{
							oResponse = svc.ObjectBevragenApd(oRequest);
							break;
						}
						catch (WebException ex)
						{
							Trace.Write(ex);
							System.Threading.Thread.Sleep(500);
							oResponse = null;
						}
					}
					// Null here means all three attempts failed with WebException.
					if (oResponse == null)
					{
                        // With bSetErrorDocument false, xd stays untouched while LastBAGQueryError
                        // still records the failure.
                        if (bSetErrorDocument)
                        {
						    SetErrorDocument(BAGQueryError.RequestTimeout);
                        }
                        this.LastBAGQueryError = BAGQueryError.RequestTimeout;
						return false;
					}

					// Parse response:
					if (oResponse != null)
					{
						if (oResponse.Item != null)
						{
							ObjectBevragenApdResultaatADO objRes1 = oResponse.Item as ObjectBevragenApdResultaatADO;

							// Only the first product is used; any further products in the reply
							// are ignored.
							if (objRes1 != null && objRes1.ADOproduct != null && objRes1.ADOproduct.Length > 0)
							{
								BAGLV2.ADOproduct ap = objRes1.ADOproduct[0];
								string sAnswerID;
								if (ap.ado.Item is BAGLV2.Verblijfsobject)
								{
									// xe is the existing root, so the Append method adds to xd as
									// it stands and does not reset it; its return value becomes
									// the result, and a false from it sets no error document.
									return AppendVerblijfsobject(xd.DocumentElement, ap.ado.Item as BAGLV2.Verblijfsobject, ap.OpenbareRuimte, out sAnswerID);
								}
								else if (ap.ado.Item is BAGLV2.Standplaats)
								{
									return AppendStandplaats(xd.DocumentElement, ap.ado.Item as BAGLV2.Standplaats, ap.OpenbareRuimte, out sAnswerID);
								}
								else if (ap.ado.Item is BAGLV2.Ligplaats)
								{
									return AppendLigplaats(xd.DocumentElement, ap.ado.Item as BAGLV2.Ligplaats, ap.OpenbareRuimte, out sAnswerID);
								}
							}
						}
					}

                    // Reached when the reply has no item, no products, or a first product of a
                    // type none of the three branches handles.
                    if (bSetErrorDocument)
                    {
                        SetErrorDocument(BAGQueryError.NotFound);
                    }
                    this.LastBAGQueryError = BAGQueryError.NotFound;
					return false;
				}
			}
			catch (Exception ex)
			{
				// Covers failures outside the retry loop too, such as an exception from
				// DecodeBAGID or a non-WebException from the service.
				Trace.Write(ex);
				if (bSetErrorDocument)
				{
					SetErrorDocument(BAGQueryError.Other);
				}
				this.LastBAGQueryError = BAGQueryError.Other;
			}

			return false;
		}

		/// <summary>
		/// Pand variant of the lookup, using the same request and retry pattern with a PND
		/// selection. On RequestTimeout and NotFound it returns what SetErrorDocument returns, and
		/// false after an exception.
		/// </summary>
		private bool GetBuilding(string sID)
		{
			try
			{
				// Configure the service:
				using (ObjectBevragenApd_v20150501Service svc = new ObjectBevragenApd_v20150501Service())
				{
					this.ConfigureService(svc);

					// Build request:
					ObjectBevragenApdRequestVraag oRequest = new ObjectBevragenApdRequestVraag();
					oRequest.Item = new ObjectBevragenApdPND();
					oRequest.Item.APD = new APD();
					oRequest.Item.woonplaatsGeometrie = false;

					ObjectBevragenApdPNDSelectie objSelection = new ObjectBevragenApdPNDSelectie();
					((ObjectBevragenApdPND)oRequest.Item).selectie = objSelection;

					objSelection.Item = new PNDID();
					((PNDID)objSelection.Item).pandId = new string[] { sID };

					// Call the service:
					ObjectBevragenApdResponseAntwoord oResponse = null;
					for (int i = 0; i < 3; ++i)
					{
						try
						{
							oResponse = svc.ObjectBevragenApd(oRequest);
							break;
						}
						catch (WebException ex)
						{
							Trace.Write(ex);
							System.Threading.Thread.Sleep(500);
							oResponse = null;
						}
					}
					if (oResponse == null)
					{
						return SetErrorDocument(BAGQueryError.RequestTimeout);
					}

					// Parse response:
					if (oResponse != null)
					{
						if (oResponse.Item != null)
						{
							ObjectBevragenApdResultaatPND objRes1 = oResponse.Item as ObjectBevragenApdResultaatPND;

							if (objRes1 != null && objRes1.PNDproduct != null && objRes1.PNDproduct.Length > 0)
							{
								// Only the first PNDproduct is used.
								Pand p = objRes1.PNDproduct[0].Pand;
								string sAnswerID;
								return AppendPand(xd.DocumentElement, p, out sAnswerID);
							}
						}
					}

					return SetErrorDocument(BAGQueryError.NotFound);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				SetErrorDocument(BAGQueryError.Other);
			}

			return false;
		}

		/// <summary>
		/// Resolves a batch: the base class answers what it can, and the null slots it leaves are
		/// fetched in one ADO request. Answers are stored at the index of the matching entry in
		/// asIdentifiers. Exceptions are only traced, which leaves unfilled slots null.
		/// </summary>
		public override XmlDocument[] GetObjects(string[] asIdentifiers)
		{
			XmlDocument[] axd = base.GetObjects(asIdentifiers);

			try
			{
				// Look for gaps:
				int iCount = 0;
				for (int i = 0; i < axd.Length; ++i)
				{
					if (axd[i] == null)
					{
						iCount++;
					}
				}
				// With no gaps there is no service call, and the base result is returned as is.
				if (iCount > 0)
				{

					// Configure the service:
					using (ObjectBevragenApd_v20150501Service svc = new ObjectBevragenApd_v20150501Service())
					{
						this.ConfigureService(svc);

						// Build request:
						ObjectBevragenApdRequestVraag oRequest = new ObjectBevragenApdRequestVraag();
						oRequest.Item = new ObjectBevragenApdADO();
						oRequest.Item.APD = new APD();
						oRequest.Item.woonplaatsGeometrie = false;

						ObjectBevragenApdADOSelectie objSelection = new ObjectBevragenApdADOSelectie();
						((ObjectBevragenApdADO)oRequest.Item).selectie = objSelection;

						ADOID oId = new ADOID();
						objSelection.Item = oId;

						// Both arrays hold one entry per gap, filled in the same order through k.
						oId.Items = new string[iCount];
						oId.ItemsElementName = new BAGObjectIdType[iCount];

						int k = 0;
						for (int i = 0; i < axd.Length; ++i)
						{
							if (axd[i] == null)
							{
								string sIdentifier = asIdentifiers[i];
								// Every gap is requested with the adresseerbaarobjectId type,
								// whatever its object type.
								BAGObjectIdType eType = BAGObjectIdType.adresseerbaarobjectId;
								// Only the first 16 characters are sent, which strips the
								// one-letter suffix the Append methods add to answer IDs. Example:
								// "1234567890123456V" is sent as "1234567890123456", and a
								// Verblijfsobject reply for it yields answer ID
								// "1234567890123456V" again, which matches the original slot.
								if (sIdentifier.Length > 16)
								{
									sIdentifier = sIdentifier.Substring(0, 16);
								}
								oId.ItemsElementName[k] = eType;
								oId.Items[k] = sIdentifier; ;
								k++;
							}
						}

						// Call the service:
						ObjectBevragenApdResponseAntwoord oResponse = null;
						for (int i = 0; i < 3; ++i)
						{
							try
							{
								oResponse = svc.ObjectBevragenApd(oRequest);
								break;
							}
							catch (WebException ex)
							{
								Trace.Write(ex);
								System.Threading.Thread.Sleep(500);
								oResponse = null;
							}
						}
						// On timeout the error document is copied into each gap whose identifier
						// matches a request item.
						if (oResponse == null)
						{
							SetErrorDocument(BAGQueryError.RequestTimeout);
							ReturnErrorDocument(axd, asIdentifiers, oId.Items);
							return axd;
						}

						// Parse response:
						if (oResponse != null)
						{
							if (oResponse.Item != null)
							{
								ObjectBevragenApdResultaatADO objRes1 = oResponse.Item as ObjectBevragenApdResultaatADO;

								if (objRes1 != null && objRes1.ADOproduct != null && objRes1.ADOproduct.Length > 0)
								{
									// Replies are matched to slots by answer ID, not by their
									// position in the reply.
									for (int m = 0; m < objRes1.ADOproduct.Length; ++m)
									{
										string sAnswerID;
										if (ProcessOneReply(objRes1.ADOproduct[m], out sAnswerID))
										{
											// IndexOf finds only the first equal identifier, so
											// the later slots of a duplicated identifier stay
											// null; an answer ID that matches no identifier is
											// still cached but placed nowhere.
											int n = Array.IndexOf(asIdentifiers, sAnswerID);
											if (n >= 0)
											{
												axd[n] = xd;
											}
										}
									}
									// Returned even when some gaps received no reply; those slots
									// stay null.
									return axd;
								}
							}
						}
						// Reached when the reply has no ADO result or no products.
						SetErrorDocument(BAGQueryError.NotFound);
						ReturnErrorDocument(axd, asIdentifiers, oId.Items);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return axd;
		}

		/// <summary>
		/// Builds a fresh xd for one reply product and caches it under its answer ID. Returns false
		/// when the product is of none of the three handled types or when an exception occurs, and
		/// sAnswerID may then still be null.
		/// </summary>
		private bool ProcessOneReply(ADOproduct ap, out string sAnswerID)
		{
			sAnswerID = null;
			try
			{
				// Called before each product is built; AppendGeometry later computes a location
				// only while LocationIsEmpty holds.
				ResetLatLong();
				ResetRDCoordinates();

				bool bOk = false;
				_AdresseerbaarObject uAno = ap.ado.Item;
				if (uAno is BAGLV2.Verblijfsobject)
				{
					// A null element makes the Append method reset xd to a new root named after
					// the object type.
					bOk = AppendVerblijfsobject(null, uAno as BAGLV2.Verblijfsobject, ap.OpenbareRuimte, out sAnswerID);
				}
				else if (uAno is BAGLV2.Standplaats)
				{
					bOk = AppendStandplaats(null, uAno as BAGLV2.Standplaats, ap.OpenbareRuimte, out sAnswerID);
				}
				else if (uAno is BAGLV2.Ligplaats)
				{
					bOk = AppendLigplaats(null, uAno as BAGLV2.Ligplaats, ap.OpenbareRuimte, out sAnswerID);
				}
				if (bOk)
				{
					// Cached only on success, under the suffixed answer ID.
					Cache.Add(sAnswerID, xd);
				}
				return bOk;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// Copies xd into each slot whose identifier exactly equals one of the request items, but
		/// only when xd is an error document; otherwise nothing changes.
		/// </summary>
		private void ReturnErrorDocument(XmlDocument[] axdRet, string[] asIdentifiers, string[] asRequestItems)
		{
			BAGQueryError eErrorType;
			if (IsErrorDocument(xd, out eErrorType))
			{
				for (int i = 0; i < asRequestItems.Length; ++i)
				{
					int iIndex = Array.IndexOf(asIdentifiers, asRequestItems[i]);
					if (iIndex >= 0)
						axdRet[iIndex] = xd;
				}
			}
		}

		/// <summary>
		/// Goes to the service only when the base class returns null. The query is built from
		/// zipcode and house number if both are set, and otherwise from street, house number and
		/// city; with neither, the result is a single InvalidRequest error document. Exceptions
		/// other than WebException from the call are not caught here and reach the caller.
		/// </summary>
		public override XmlDocument[] FindObjects(BAGQueryFilter f)
		{
			XmlDocument[] axdRet = base.FindObjects(f);

			if (axdRet == null)
			{
				// Prepare the query arguments:
				object oQuery = null;
				if (f.Zipcode != null && f.HouseNumber != null)
				{
					NUMpostcodeAdres npaQuery = new NUMpostcodeAdres();
					// Spaces are removed and letters upper-cased, so "1234 ab" is sent as
					// "1234AB".
					npaQuery.postcode = f.Zipcode.Replace(" ", string.Empty).ToUpper();
					npaQuery.huisnummer = f.HouseNumber;
					// In this branch a whitespace-only letter or addition is left out, while the
					// street branch below skips only null values.
					if (!string.IsNullOrWhiteSpace(f.HouseLetter))
					{
						npaQuery.huisletter = f.HouseLetter;
					}
					if (!string.IsNullOrWhiteSpace(f.HouseNumberAddition))
					{
						npaQuery.huisnummertoevoeging = f.HouseNumberAddition;
					}
					oQuery = npaQuery;
				}
				else if (f.StreetName != null && f.HouseNumber != null && f.City != null)
				{
					NUMnaamAdres naaQuery = new NUMnaamAdres();
					naaQuery.Item = f.City;
					// The city is sent as a woonplaatsnaam choice item.
					naaQuery.ItemElementName = ItemChoiceType1.woonplaatsnaam;
					naaQuery.openbareruimteNaam = f.StreetName;
					naaQuery.huisnummer = f.HouseNumber;
					if (f.HouseLetter != null)
					{
						naaQuery.huisletter = f.HouseLetter;
					}
					if (f.HouseNumberAddition != null)
					{
						naaQuery.huisnummertoevoeging = f.HouseNumberAddition;
					}
					oQuery = naaQuery;
				}
				else
				{
					SetErrorDocument(BAGQueryError.InvalidRequest);
					return new XmlDocument[] { xd };
				}

				// Configure the service:
				using (ObjectBevragenApd_v20150501Service svc = new ObjectBevragenApd_v20150501Service())
				{
					this.ConfigureService(svc);

					// Build request:
					ObjectBevragenApdRequestVraag oRequest = new ObjectBevragenApdRequestVraag();
					oRequest.Item = new ObjectBevragenApdADO();
					oRequest.Item.APD = new APD();
					oRequest.Item.woonplaatsGeometrie = false;

					ObjectBevragenApdADOSelectie objSelection = new ObjectBevragenApdADOSelectie();
					((ObjectBevragenApdADO)oRequest.Item).selectie = objSelection;

					objSelection.Item = oQuery;

					// Call the service:
                    ObjectBevragenApdResponseAntwoord oResponse = null;
                    for (int i = 0; i < 3; ++i)
                    {
                        try
                        {
                            oResponse = svc.ObjectBevragenApd(oRequest);
                            break;
                        }
                        catch (WebException ex)
                        {
                            Trace.Write(ex);
                            System.Threading.Thread.Sleep(500);
                            oResponse = null;
                        }
                    }
                    if (oResponse == null)
                    {
                        SetErrorDocument(BAGQueryError.RequestTimeout);
                        return new XmlDocument[] { xd };
                    }

					// Parse response:
					if (oResponse != null)
					{
						if (oResponse.Item != null)
						{
							ObjectBevragenApdResultaatADO objRes1 = oResponse.Item as ObjectBevragenApdResultaatADO;

							if (objRes1 != null && objRes1.ADOproduct != null && objRes1.ADOproduct.Length > 0)
							{
								// One document per product, in reply order; a product that fails
								// still takes its slot, holding an Other error document.
								axdRet = new XmlDocument[objRes1.ADOproduct.Length];
								for (int j = 0; j < objRes1.ADOproduct.Length; ++j)
								{
									string sAnswerID;
									if (!ProcessOneReply(objRes1.ADOproduct[j], out sAnswerID))
									{
										SetErrorDocument(BAGQueryError.Other);
									}
									// xd is whatever the last step left: the rebuilt answer, or
									// the error document set just above.
									axdRet[j] = xd;
								}
								return axdRet;
							}
						}
					}
					SetErrorDocument(BAGQueryError.NotFound);
					return new XmlDocument[] { xd };
				}
			}
			return axdRet;
		}

		/// <summary>
		/// Sends four fixed sample requests (postcode, street address, three ADO IDs, one Pand ID)
		/// through one client, reusing oRequest by swapping its selection. Responses are discarded
		/// and exceptions only traced, so the return value is always the empty string.
		/// </summary>
		public string TestBAGBevragen2()
		{
			try
			{

				// Configure the service:
				using (ObjectBevragenApd_v20150501Service svc = new ObjectBevragenApd_v20150501Service())
				{
					this.ConfigureService(svc);

					// Build request:
					ObjectBevragenApdRequestVraag oRequest = new ObjectBevragenApdRequestVraag();
					oRequest.Item = new ObjectBevragenApdADO();
					oRequest.Item.APD = new APD();
					oRequest.Item.woonplaatsGeometrie = false;

					ObjectBevragenApdADOSelectie objSelection = new ObjectBevragenApdADOSelectie();
					((ObjectBevragenApdADO)oRequest.Item).selectie = objSelection;

					objSelection.Item = new NUMpostcodeAdres() { postcode = "1234AB", huisnummer = "7" };
					try
					{
						svc.ObjectBevragenApd(oRequest);
					}
					catch (Exception ex)
					{
						Trace.Write(ex);
					}

					objSelection.Item = new NUMnaamAdres() { Item = "Utrecht", ItemElementName = ItemChoiceType1.woonplaatsnaam, openbareruimteNaam = "Voorbeeldstraat", huisnummer = "5" };
					try
					{
						svc.ObjectBevragenApd(oRequest);
					}
					catch (Exception ex)
					{
						Trace.Write(ex);
					}

					// ItemsElementName entries are left at the enum's default value.
					objSelection.Item = new ADOID() { Items = new string[] { "0579010000000244", "0363020012061355", "0230039900008467" }, ItemsElementName = new BAGObjectIdType[3] };
					try
					{
						svc.ObjectBevragenApd(oRequest);
					}
					catch (Exception ex)
					{
						Trace.Write(ex);
					}

					// The new PND item starts without APD or woonplaatsGeometrie, so both are set
					// again.
					oRequest.Item = new ObjectBevragenApdPND();
					oRequest.Item.APD = new APD();
					oRequest.Item.woonplaatsGeometrie = false;

					ObjectBevragenApdPNDSelectie pndObjSelection = new ObjectBevragenApdPNDSelectie();
					((ObjectBevragenApdPND)oRequest.Item).selectie = pndObjSelection;

					pndObjSelection.Item = new PNDID() { pandId = new string[] { "0579100000001742" } };
					try
					{
						svc.ObjectBevragenApd(oRequest);
					}
					catch (Exception ex)
					{
						Trace.Write(ex);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
				Console.WriteLine(ex.Message);
			}

			return string.Empty;
		}

		/// <summary>
		/// Joins values with single spaces in invariant culture, so {1.5, 2} becomes "1.5 2";
		/// StringToArrayOfDouble reads this format back. A null array throws.
		/// </summary>
		internal static string ArrayToString(double[] adbl)
		{
			StringBuilder sb = new StringBuilder();
			foreach (double dbl in adbl)
			{
				if (sb.Length > 0) sb.Append(' ');
				sb.Append(dbl.ToString(CultureInfo.InvariantCulture));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Splits on single spaces and parses each part in invariant culture; a part that fails to
		/// parse, including the empty part between two spaces, stays 0, so "1.5  3" gives {1.5, 0,
		/// 3}. NumberStyles.Any accepts group separators, so "1,5" reads as 15. A null string is
		/// caught and traced, and null is returned.
		/// </summary>
		internal static double[] StringToArrayOfDouble(string s)
		{
			double[] adbl = null;
			try
			{
				string[] asVals = s.Split(' ');
				adbl = new double[asVals.Length];
				Array.Clear(adbl, 0, adbl.Length);
				for (int i = 0; i < asVals.Length; ++i)
				{
					double.TryParse(asVals[i], NumberStyles.Any, CultureInfo.InvariantCulture, out adbl[i]);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return adbl;
		}

		private XmlElement FindAnswerXmlElement(XmlDocument xdResponse, string sID)
		{
			return null;
		}

		/// <summary>
		/// Writes a Verblijfsobject under xe, or under a freshly reset xd root when xe is null. The
		/// out ID is set before the try, so callers get it even when false is returned; an
		/// exception part-way leaves the elements already appended in place.
		/// </summary>
		private bool AppendVerblijfsobject(XmlElement xe, BAGLV2.Verblijfsobject vo, BAGLV2.OpenbareRuimte[] aor, out string sAntwoordID)
		{
			// Default answer ID (not always correct):
			sAntwoordID = vo.identificatie + 'V';

			try
			{
				if (xe == null)
				{
					ResetXmlDocument(@"Verblijfsobject");
					xe = xd.DocumentElement;
				}

				AppendChildElement(xe, "identificatie", vo.identificatie);
				AppendChildElement(xe, "inOnderzoek", ParseBagIndicator(vo.inOnderzoek.ToString()));
				AppendChildElement(xe, "officieel", ParseBagIndicator(vo.officieel.ToString()));
				AppendValidityPeriod(xe, vo.tijdvakgeldigheid.Tijdvakgeldigheid);
				AppendSource(xe, vo.bron.Bron);
				AppendChildElement(xe, "status", vo.verblijfsobjectStatus.code);
				AppendGeometry(xe, vo.verblijfsobjectGeometrie.Item, true);
				// Runs after AppendGeometry, which may just have set the location from the
				// geometry.
				AppendGeoLocation(xe);
				AppendRelatedAddresses(xe, vo, aor);
				AppendChildElement(xe, "oppervlakteVerblijfsobject", BAGQuery.ParseInt(vo.oppervlakteVerblijfsobject, string.Empty));
				AppendUsageList(xe, vo.gebruiksdoelVerblijfsobject);
				AppendBuildingList(xe, vo.gerelateerdPand);

				return true;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return false;
		}

		/// <summary>
		/// Same steps as AppendVerblijfsobject with suffix 'S', but without area, usage or related
		/// buildings.
		/// </summary>
		private bool AppendStandplaats(XmlElement xe, Standplaats sp, OpenbareRuimte[] aor, out string sAntwoordID)
		{
			// Default answer ID (not always correct):
			sAntwoordID = sp.identificatie + 'S';

			try
			{
				if (xe == null)
				{
					ResetXmlDocument(@"Standplaats");
					xe = xd.DocumentElement;
				}

				AppendChildElement(xe, "identificatie", sp.identificatie);
				AppendChildElement(xe, "inOnderzoek", ParseBagIndicator(sp.inOnderzoek.ToString()));
				AppendChildElement(xe, "officieel", ParseBagIndicator(sp.officieel.ToString()));
				AppendValidityPeriod(xe, sp.tijdvakgeldigheid.Tijdvakgeldigheid);
				AppendSource(xe, sp.bron.Bron);
				AppendChildElement(xe, "status", sp.standplaatsStatus.code);
				AppendGeometry(xe, sp.standplaatsGeometrie.Item, true);
				AppendGeoLocation(xe);
				AppendRelatedAddresses(xe, sp, aor);

				return true;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return false;
		}

		/// <summary>
		/// Same steps as AppendStandplaats, with suffix 'L' and the Ligplaats status and geometry.
		/// </summary>
		private bool AppendLigplaats(XmlElement xe, Ligplaats lp, OpenbareRuimte[] aor, out string sAntwoordID)
		{
			// Default answer ID (not always correct):
			sAntwoordID = lp.identificatie + 'L';

			try
			{
				if (xe == null)
				{
					ResetXmlDocument(@"Ligplaats");
					xe = xd.DocumentElement;
				}

				AppendChildElement(xe, "identificatie", lp.identificatie);
				AppendChildElement(xe, "inOnderzoek", ParseBagIndicator(lp.inOnderzoek.ToString()));
				AppendChildElement(xe, "officieel", ParseBagIndicator(lp.officieel.ToString()));
				AppendValidityPeriod(xe, lp.tijdvakgeldigheid.Tijdvakgeldigheid);
				AppendSource(xe, lp.bron.Bron);
				AppendChildElement(xe, "status", lp.ligplaatsStatus.code);
				AppendGeometry(xe, lp.ligplaatsGeometrie.Item, true);
				AppendGeoLocation(xe);
				AppendRelatedAddresses(xe, lp, aor);

				return true;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return false;
		}

		/// <summary>
		/// Building variant: suffix 'P', adds bouwjaar and writes no related addresses. Its
		/// geometry may set the location, unlike the same building listed under a Verblijfsobject.
		/// </summary>
		private bool AppendPand(XmlElement xe, Pand p, out string sAntwoordID)
		{
			// Default answer ID (not always correct):
			sAntwoordID = p.identificatie + 'P';

			try
			{
				if (xe == null)
				{
					ResetXmlDocument(@"Pand");
					xe = xd.DocumentElement;
				}

				AppendChildElement(xe, "identificatie", p.identificatie);
				AppendChildElement(xe, "inOnderzoek", ParseBagIndicator(p.inOnderzoek.ToString()));
				AppendChildElement(xe, "officieel", ParseBagIndicator(p.officieel.ToString()));
				AppendValidityPeriod(xe, p.tijdvakgeldigheid.Tijdvakgeldigheid);
				AppendSource(xe, p.bron.Bron);
				AppendChildElement(xe, "status", p.pandstatus.code);
				AppendChildElement(xe, "bouwjaar", ParseInt(p.bouwjaar, string.Empty));
				AppendGeometry(xe, p.pandGeometrie.Item, true);
				AppendGeoLocation(xe);

				return true;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return false;
		}

		/// <summary>
		/// Adds a tijdvakgeldigheid element with begin and end dates; ParseDate gets the same input
		/// and output format and the same last argument for both dates. A failure such as a null
		/// period is traced and may leave the element partly filled.
		/// </summary>
		private void AppendValidityPeriod(XmlElement xe, BAGLV2.Tijdvakgeldigheid tijdvakgeldigheid)
		{
			try
			{
				XmlElement xeTVGV = AppendChildElement(xe, "tijdvakgeldigheid", null);
				AppendChildElement(xeTVGV, @"begindatumTijdvakGeldigheid", ParseDate(tijdvakgeldigheid.begindatumTijdvakGeldigheid, "yyyyMMddHHmmss", "yyyyMMddHHmmss", "22991231000000"));
				AppendChildElement(xeTVGV, @"einddatumTijdvakGeldigheid", ParseDate(tijdvakgeldigheid.einddatumTijdvakGeldigheid, "yyyyMMddHHmmss", "yyyyMMddHHmmss", "22991231000000"));
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		private void AppendSource(XmlElement xe, BAGLV2.Bron bron)
		{
			try
			{
				XmlElement xeBron = AppendChildElement(xe, "bron", null);
				// The date-only format is used here, with string.Empty as the last ParseDate
				// argument.
				AppendChildElement(xeBron, "documentdatum", ParseDate(bron.documentdatum, "yyyyMMdd", "yyyyMMdd", string.Empty));
				AppendChildElement(xeBron, "documentnummer", bron.documentnummer);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Writes the coordinate text of a point, or of the first part of a polygon's exterior
		/// ring. When bSetLocation is true and LocationIsEmpty holds, it also sets the location
		/// from the average of the coordinate pairs. Other geometry types and empty text write
		/// nothing.
		/// </summary>
		private void AppendGeometry(XmlElement xe, object geometry, bool bSetLocation)
		{
			try
			{
				if (geometry != null)
				{
					string sValue = string.Empty;
					PointPropertyType ppt = geometry as PointPropertyType;
					PolygonType pt = geometry as PolygonType;

					DirectPositionType dpt = null;
					DirectPositionListType dplt = null;

					if (ppt != null)
					{
						dpt = ppt.Point.Item as DirectPositionType;
					}
					if (pt != null && pt.exterior.Item.Items.Length > 0)
					{
						dplt = pt.exterior.Item.Items[0] as DirectPositionListType;
					}
					if (dplt != null)
					{
						sValue = dplt.Text;
					}
					else if (dpt != null)
					{
						sValue = dpt.Text;
					}
					if (sValue != string.Empty)
					{
						AppendChildElement(xe, "geometrie", sValue);
						if (bSetLocation && LocationIsEmpty)
						{
							// Calculate the center coordinates of the polygon:
							double[] adbl = StringToArrayOfDouble(sValue);
							double dbCenterX = 0.0;
							double dbCenterY = 0.0;
							int iValueCount = adbl.Length / 2;
							// i advances twice per pass, once in the body and once in the loop
							// header. Example: "0 0 4 0 4 4 0 0" gives four pairs, sums 8 and 4,
							// and location (2, 1); the repeated closing vertex of a ring counts as
							// a pair of its own.
							for (int i = 0; i < 2 * iValueCount; ++i)
							{
								dbCenterX += adbl[i++];
								dbCenterY += adbl[i];
							}
							// Guards the division when the text holds fewer than two values.
							if (iValueCount > 0)
							{
								// Convert.ToInt32 rounds to the nearest integer, with halves going
								// to the even neighbour.
								int iLat = Convert.ToInt32(dbCenterX / iValueCount);
								int iLng = Convert.ToInt32(dbCenterY / iValueCount);
								SetLocation(iLat, iLng);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Writes nothing unless a main address exists; side addresses follow it in the same
		/// gerelateerdeAdressen element, and each catches its own failure without stopping the
		/// rest.
		/// </summary>
		private void AppendRelatedAddresses(XmlElement xe, _AdresseerbaarObject ga, BAGLV2.OpenbareRuimte[] aor)
		{
			try
			{
				if (ga != null && ga.hoofdadres != null)
				{
					XmlElement xeAdres = AppendChildElement(xe, "gerelateerdeAdressen", null);
					AppendNummeraanduiding(xeAdres, ga.hoofdadres.Nummeraanduiding, aor, "hoofdadres");
					if (ga.nevenadres != null)
					{
						foreach (Nummeraanduiding na in ga.nevenadres)
						{
							AppendNummeraanduiding(xeAdres, na, aor, "nevenadres");
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Writes one address under sNodeName; house number parts and postcode are skipped when
		/// empty, and extended properties are added only when a table is set.
		/// </summary>
		private void AppendNummeraanduiding(XmlElement xe, Nummeraanduiding na, BAGLV2.OpenbareRuimte[] aor, string sNodeName)
		{
			try
			{
				XmlElement xeNAN = AppendChildElement(xe, sNodeName, null);
				AppendChildElement(xeNAN, "identificatie", na.identificatie);
				AppendChildElement(xeNAN, "inOnderzoek", ParseBagIndicator(na.inOnderzoek.ToString()));
				AppendChildElement(xeNAN, "officieel", ParseBagIndicator(na.officieel.ToString()));
				AppendValidityPeriod(xeNAN, na.tijdvakgeldigheid.Tijdvakgeldigheid);
				AppendSource(xeNAN, na.bron.Bron);
				AppendChildElement(xeNAN, "status", na.nummeraanduidingStatus.code);
				AppendChildIfNonEmpty(xeNAN, "huisnummer", na.huisnummer);
				AppendChildIfNonEmpty(xeNAN, "huisletter", na.huisletter);
				AppendChildIfNonEmpty(xeNAN, "huisnummertoevoeging", na.huisnummertoevoeging);
				AppendChildIfNonEmpty(xeNAN, "postcode", na.postcode);
				AppendPublicSpace(xeNAN, na.gerelateerdeOpenbareRuimte.OpenbareRuimteId, aor);
				if (this.NummerAanduidingExtendedPropertiesTable != null)
				{
					this.NummerAanduidingExtendedPropertiesTable.AddExtendedProperties(xeNAN, "gebied");
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// The identifier is always written; name, period and place are added for every entry in
		/// aor with the same identificatie, so duplicates repeat them and no match leaves only the
		/// identifier. A null aor throws inside the try and is traced.
		/// </summary>
		private void AppendPublicSpace(XmlElement xe, BAGLV2.OpenbareRuimteId id, BAGLV2.OpenbareRuimte[] aor)
		{
			try
			{
				XmlElement xeObj = AppendChildElement(xe, "gerelateerdeOpenbareRuimte", null);
				AppendChildElement(xeObj, "identificatie", id.identificatie);
				foreach (BAGLV2.OpenbareRuimte o in aor)
				{
					if (o.identificatie == id.identificatie)
					{
						AppendChildElement(xeObj, "openbareRuimteNaam", o.openbareRuimteNaam);
						AppendValidityPeriod(xeObj, o.tijdvakgeldigheid.Tijdvakgeldigheid);
						XmlElement xeWon = AppendChildElement(xeObj, "gerelateerdeWoonplaats", null);
						AppendWoonplaatsData(xeWon, o.gerelateerdeWoonplaats.WoonplaatsId.identificatie, null);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		private void AppendUsageList(XmlElement xe, Waardelijst[] gebruiksdoel)
		{
			try
			{
				// The element is always created, so a null or empty list gives an empty
				// gebruiksdoelenVerblijfsobject.
				XmlElement xeGebr = AppendChildElement(xe, "gebruiksdoelenVerblijfsobject", null);
				if (gebruiksdoel != null)
				{
					foreach (Waardelijst wl in gebruiksdoel)
					{
						AppendChildIfNonEmpty(xeGebr, "gebruiksdoel", wl.code);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Each related building gets the full field set, but AppendGeometry is called with false,
		/// so building geometry never sets the object's location.
		/// </summary>
		private void AppendBuildingList(XmlElement xe, Pand[] pand)
		{
			try
			{
				if (pand != null)
				{
					foreach (Pand p in pand)
					{
						XmlElement xePnd = AppendChildElement(xe, "gerelateerdPand", null);
						AppendChildElement(xePnd, "identificatie", p.identificatie);
						AppendChildElement(xePnd, "inOnderzoek", ParseBagIndicator(p.inOnderzoek.ToString()));
						AppendChildElement(xePnd, "officieel", ParseBagIndicator(p.officieel.ToString()));
						AppendValidityPeriod(xePnd, p.tijdvakgeldigheid.Tijdvakgeldigheid);
						AppendSource(xePnd, p.bron.Bron);
						AppendChildElement(xePnd, "status", p.pandstatus.code);
						AppendChildElement(xePnd, "bouwjaar", ParseInt(p.bouwjaar, string.Empty));
						AppendGeometry(xePnd, p.pandGeometrie.Item, false);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		/// <summary>
		/// Applies endpoint, credentials and a 10 s timeout to a client before each call. A
		/// non-empty user name with a non-null password selects Basic credentials; the certificate
		/// is used only when the user name or password is null, so an empty user name with both set
		/// uses neither.
		/// </summary>
		private void ConfigureService(SoapHttpClientProtocol svc)
		{
			svc.UseDefaultCredentials = true;
			svc.PreAuthenticate = false;
			if (m_sServiceUrl != null)
			{
				svc.Url = CorrectKadasterServiceUrl(m_sServiceUrl);
			}

			if (m_sUserName != null && m_sUserPassword != null)
			{
				if (m_sUserName.Length > 0)
				{
					NetworkCredential nc = new NetworkCredential(m_sUserName, m_sUserPassword);
					Uri uri = new Uri(svc.Url);
					// NetworkCredential.GetCredential returns that same credential whatever the
					// URI and scheme.
					svc.Credentials = nc.GetCredential(uri, "Basic");
				}
			}
			else if (m_oCert != null)
			{
				svc.ClientCertificates.Add(m_oCert);
			}
			svc.Timeout = 10000;
		}

		/// <summary>
		/// This method is used by the BAG plugins to check the URL entered by the user. It replaces a URL on a known
		/// service30 or service10 host with the current endpoint URL on that host.
		/// </summary>
		/// <param name="sServiceUrl">The URL.</param>
		/// <returns></returns>
		public static string CorrectKadasterServiceUrl(string sServiceUrl)
		{
			// Null or empty input is returned unchanged. The host check needs IndexOf to return
			// more than 0, so the host must come after some prefix such as a scheme; URLs that
			// match no host pass through unchanged.
			if (!string.IsNullOrEmpty(sServiceUrl))
			{
				// Outdated webservice endpoints are replaced with the current webservice endpoint of the same host.
				if (sServiceUrl.IndexOf("service30.kadaster.nl", StringComparison.InvariantCultureIgnoreCase) > 0
					|| sServiceUrl.IndexOf("www.baglv.nl", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					// The whole URL is replaced, path and query included, not just the host.
					sServiceUrl = @"https://service30.kadaster.nl/lvbag/bag-bevragen/20150501/ObjectBevragenApd";
				}
				else if(sServiceUrl.IndexOf("service10.kadaster.nl", StringComparison.InvariantCultureIgnoreCase) > 0
					|| sServiceUrl.IndexOf("service10.baglv.nl", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					sServiceUrl = @"https://service10.kadaster.nl/lvbag/bag-bevragen/20150501/ObjectBevragenApd";
				}
			}
			return sServiceUrl;
		}
	}
}
