/*
 * Pushes support tickets into a remote case system and attaches archived emails to those cases.
 * AddOrUpdateTicketAsCase reloads the ticket from the database and checks it against the
 * configured sync criteria. It then maps it to a Case through ToCase, which reuses an existing
 * case found by its "KCRS case number" property, and inserts or updates that case; only a fresh
 * insert also links related tickets, the main entity and third parties. Email archives become
 * Document entities, are linked to the case found by ticket number, and get a file record whose
 * bytes are uploaded. The remote connection is opened lazily through the ConnectServiceConnection
 * property and closed by Dispose, and most methods log exceptions and return null, false or the
 * input instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using log4net;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using File = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.File;


namespace Dorneno.Kcs.Tickets.Cdr
{
	internal class TicketSyncManager : IDisposable
	{
		/// <summary>
		/// Backing field for the lazily created connection; stays null until the property is first
		/// read and is reset to null by Dispose.
		/// </summary>
		private ConnectServiceConnection _connectServiceConnection;
		private ILog _logger;

		public TicketSyncManager()
		{
			_logger = LogManager.GetLogger(typeof(TicketSyncManager));
		}

		/// <summary>
		/// Builds the connection from the ticket sync settings and calls InitConnection on first
		/// access only; later reads reuse the same instance until Dispose clears it.
		/// </summary>
		private ConnectServiceConnection ConnectServiceConnection
		{
			get
			{
				if (_connectServiceConnection == null)
				{
					_connectServiceConnection = new ConnectServiceConnection(HandlerSettings.TicketSyncConfiguration.ConnectUser, HandlerSettings.TicketSyncConfiguration.ConnectPassword, HandlerSettings.TicketSyncConfiguration.ConnectSystemCode, HandlerSettings.TicketSyncConfiguration.ConnectUrl, HandlerSettings.TicketSyncConfiguration.EnableHttpsOffloading, string.Empty);
					_connectServiceConnection.InitConnection();
				}

				return _connectServiceConnection;
			}
		}

		/// <summary>
		/// Does nothing when the client is null, the ticket is null or no case collection is
		/// configured; every exception is logged and swallowed, so a failure part way leaves
		/// earlier inserts or links in place.
		/// </summary>
		internal void AddOrUpdateTicketAsCase(TicketDto ticketDto)
		{
			try
			{
				if (ConnectServiceConnection.VelviViaClient != null && ticketDto != null && !string.IsNullOrEmpty(HandlerSettings.TicketSyncConfiguration.ConnectCaseCollection))
				{
					// Uses the stored ticket when one exists, so the case reflects database state
					// rather than the caller's copy; if the lookup fails, the passed DTO is used
					// as is.
					ticketDto = GetLatestTicket(ticketDto);
					Common.UpdateTicketInformation(ticketDto, true);

					if (IsValidCriteria(ticketDto))
					{
						var caseEnt = ToCase(ticketDto);
						if (caseEnt != null)
						{
							Entity entResult = null;
							// An empty Identifier means ToCase found no existing case and built a
							// new one, so it must be inserted rather than updated.
							if(string.IsNullOrEmpty(caseEnt.Identifier))
							{
								_logger.Debug("AddOrUpdateTicketAsCase: Insert");
								entResult = ConnectServiceConnection.VelviViaClient.Insert(caseEnt);
							}
							else
							{
								_logger.Debug("AddOrUpdateTicketAsCase: Update");
								entResult = ConnectServiceConnection.VelviViaClient.Update(caseEnt);
							}
								
							// Linking runs only after an insert, so related items and roles are
							// attached once when the case is created and are not repeated on later
							// updates.
							if (string.IsNullOrEmpty(caseEnt.Identifier) && entResult != null)
							{
								var uniqueId = entResult.GetUniqueId();
								if (ticketDto.RelatedEntityList != null && ticketDto.RelatedEntityList.Count > 0)
								{
									_logger.Debug("AddOrUpdateTicketAsCase: Linking related item(s)");
									foreach (var relatedEntityDto in ticketDto.RelatedEntityList)
									{
										// The source is lower-cased before the substring test, so
										// the marker matches in any casing; entries with an empty
										// source are skipped.
										if (!string.IsNullOrEmpty(relatedEntityDto.ObjectSource) && relatedEntityDto.ObjectSource.ToLowerInvariant().Contains("velvivia"))
										{
											_logger.Debug(string.Format("AddOrUpdateTicketAsCase: Linking {0} - {1}", relatedEntityDto.EntityType.ToString(), relatedEntityDto.EntityId));
											// Only related tickets are linked; other related
											// entity types pass the source test but are not
											// linked.
											if(relatedEntityDto.EntityType == EntityFqdn.Ticket)
											{
												ConnectServiceConnection.LinkItems(uniqueId, relatedEntityDto.EntityId, EntityFqdn.Case, relatedEntityDto.EntityType);	
											}
										}
									}
								}

								if(!string.IsNullOrEmpty(ticketDto.MainEntitySource) && ticketDto.MainEntitySource.ToLowerInvariant().Contains("velvivia")){									
									// The role is valid from today for ten days, e.g. created on
									// the 1st it ends on the 11th.
									var role = new Role { 
										Name = "Indiener",
										StartDate = DateTime.Today, 
										EndDate = DateTime.Today.AddDays(10)
									};

									_logger.Debug(string.Format("AddOrUpdateTicketAsCase: Linking customer as {0} [{1}] as role [{1}]", ticketDto.MainEntityType.ToString(), ticketDto.MainEntityId, role.Name));

									// Only Person and Employee main entities are fetched and
									// linked; any other type falls through the switch without a
									// link.
									switch (ticketDto.MainEntityType)
									{
										case MainEntityType.Person:
											var requesterEnt = ConnectServiceConnection.GetEntity(EntityFqdn.Person, ticketDto.MainEntityId);
											ConnectServiceConnection.VelviViaClient.LinkEntityWithRole(entResult, requesterEnt, 0, role);
											break;
										case MainEntityType.Employee:
											var employeeEnt = ConnectServiceConnection.GetEntity(EntityFqdn.Employee, ticketDto.MainEntityId);
											ConnectServiceConnection.VelviViaClient.LinkEntityWithRole(entResult, employeeEnt, 0, role);
											break;
									}
								}

								var thirdpartyList = new List<string>();
								if (ticketDto.ThirdParties != null && ticketDto.ThirdParties.Any())
								{
									// One role object is shared by every third party linked in the
									// loop below.
									var trole = new Role
									{
										Name = "Betrokkene",
										StartDate = DateTime.Today,
										EndDate = DateTime.Today.AddDays(10)
									};

									foreach (var thirdPartyDto in ticketDto.ThirdParties)
									{
										if (!string.IsNullOrEmpty(thirdPartyDto.EntitySource) && thirdPartyDto.EntitySource.ToLowerInvariant().Contains("velvivia"))
										{
											_logger.Debug(string.Format("AddOrUpdateTicketAsCase: Linking thirdparty as {0} [{1}] as role [{1}]", thirdPartyDto.EntityType.ToString(), thirdPartyDto.EntityId, trole.Name));
											thirdpartyList.Add(thirdPartyDto.Name);
											// As with the main entity, third parties of a type
											// other than Person or Employee are not linked.
											switch (thirdPartyDto.EntityType)
											{
												case MainEntityType.Person:
													var ent = ConnectServiceConnection.GetEntity(EntityFqdn.Person, thirdPartyDto.EntityId);
													ConnectServiceConnection.VelviViaClient.LinkEntityWithRole(entResult, ent, 0, trole);
													break;
												case MainEntityType.Employee:
													var employeeEnt = ConnectServiceConnection.GetEntity(EntityFqdn.Employee, thirdPartyDto.EntityId);
													ConnectServiceConnection.VelviViaClient.LinkEntityWithRole(entResult, employeeEnt, 0, trole);
													break;
											}
										}
									}
								}
							}
						}
					}
					else
					{
						_logger.Debug("AddOrUpdateTicketAsCase: Criteria is not matached");
					}
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}
		}

		/// <summary>
		/// The document entity must be inserted before the file record, because the file uses the
		/// new document's Identifier as its CollectionIdentifier.
		/// </summary>
		internal void LinkEmailAsDocumentToCase(int ticketNumber, string archiveFile)
		{
			try
			{
				var documentCollection = HandlerSettings.TicketSyncConfiguration.ConnectDocumentCollection;
				_logger.Debug(string.Format("LinkEmailAsDocumentToCase: Adding new document in '{0}' for ticketNumber - '{1}', archiveFile - '{2}'", documentCollection, ticketNumber, archiveFile));
			
				if(ConnectServiceConnection.VelviViaClient !=null && !string.IsNullOrEmpty(archiveFile) &&  !string.IsNullOrEmpty(documentCollection))
				{
					// The document goes into the configured document collection with the current
					// time as its received date.
					var docEnt = new Document
					{
						DateReceived = DateTime.Now,
						Subject = "Email document",
						CollectionIdentifier = documentCollection
					};

					var documentEnt = ConnectServiceConnection.InsertEntity(docEnt);
					
					_logger.Debug(string.Format("LinkEmailAsDocumentToCase: Added new document with '{0}'", documentEnt != null ? documentEnt.Identifier : "NULL"));

					if (documentEnt != null)
					{
						// The document is linked to the case before its file is stored, so a case
						// link exists even if the upload then fails.
						LinkDocumentToCase(documentEnt, ticketNumber);
						
						var fileInfo = new File { 
							FileName = archiveFile,
							Description = "Email document",
							DateCreated = DateTime.Now,
							Identifier = "1",
							CollectionIdentifier = documentEnt.Identifier,
							ParentCollectionIdentifier = HandlerSettings.TicketSyncConfiguration.ConnectDocumentCollection,
							ParentEntityType = "DOCUMENT",
							UseVersionManagement = true   
						};
						
						// InsertFile returns the stored file record, which replaces the local one
						// so the upload message refers to the record the service created.
						fileInfo = ConnectServiceConnection.VelviViaClient.InsertFile(fileInfo);

						// The whole archive is read into memory and wrapped in a stream for the
						// upload.
						var fileMessage = new FileMessage { FileData = new MemoryStream(ReadFileIntoByteArray(archiveFile)), FileEntity = fileInfo };
						fileMessage = ConnectServiceConnection.VelviViaClient.UploadFile(fileMessage);
					}
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}
		}

		/// <summary>
		/// Looks up the ticket by Id, takes the first match and links the document found by
		/// documentIdentifier to the case for that ticket's number; with no matching ticket nothing
		/// is linked.
		/// </summary>
		internal void LinkDcoumentToCase(string documentIdentifier, string ticketId)
		{
			try
			{
				using (var persistenceManager = new PersistenceManager())
				{
					using (IPersistenceManager persMng = persistenceManager.CdrPersistenceManager())
					{
						var query = persMng.Session.CreateQuery("select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.Id =:TicketId");
						query.SetParameter("TicketId", ticketId);
						query.SetTimeout(-1);

						// Distinct removes duplicate entity instances the query may return before
						// the first one is taken.
						var ticketsList = query.List<Ticket>().Distinct().ToList();
						if(ticketsList != null && ticketsList.Any())
						{
							var document = GetDocument(documentIdentifier);				
							LinkDocumentToCase(document, ticketsList[0].Number);
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}
		}

		/// <summary>
		/// Builds a filter holding exactly one equality condition on fieldName with fieldValue.
		/// </summary>
		private Filter GetFilter(string fieldName, string fieldValue, string operatorTpype)
		{
			var filter = new Filter();
			var items = new List<FilterCondition>();
			var expression = ServiceHelper.GetFilterCondition(fieldName, fieldValue, "=", "");
			items.Add(expression);
			filter.FilterConditions = items.ToList<object>();
			return filter;
		}

        /// <summary>
        /// Returns the first case type matching caseTypeId in the given collection, or null on no
        /// match or error.
        /// </summary>
        private CaseType GetCaseType(string collectionIdentifier, string caseTypeId)
        {
            CaseType result = null;
            try
            {
                _logger.Debug(string.Format("GetCaseType:: Searching case type in '{0}' with '{1}'", collectionIdentifier, caseTypeId));
                var filter = GetFilter("CaseTypeID", caseTypeId, "Like");
                // Reads the backing field directly, so the connection must already have been
                // created through the property earlier in the same instance.
                var caseTypes = _connectServiceConnection.VelviViaClient.GetCaseTypesFromCollection(collectionIdentifier, filter);
                _logger.Debug(string.Format("GetCaseType:: Found case type result: {0}", caseTypes == null ? 0 : caseTypes.Count));
                if (caseTypes != null && caseTypes.Any())
                {
                    result = caseTypes[0];
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return result;
        }

		/// <summary>
		/// Finds a case by the integer property that ToCase writes, which is how a later sync of
		/// the same ticket reaches its existing case; the first match wins, and null is returned on
		/// no match or error.
		/// </summary>
		private Case GetCase(int ticketNumber)
		{
			Case result = null;
			try
			{
				_logger.Debug(string.Format("GetCase:: Searching case in '{0}' with '{1}'", HandlerSettings.TicketSyncConfiguration.ConnectCaseCollection, ticketNumber));
				var filter = GetFilter("KCRS case number", ticketNumber.ToString(), "=");
				var cases = ConnectServiceConnection.VelviViaClient.GetCasesFromCollection(HandlerSettings.TicketSyncConfiguration.ConnectCaseCollection, filter);
				_logger.Debug(string.Format("GetCase:: Found case result: {0}", cases != null ? cases.Count : 0));
				if (cases != null && cases.Any())
				{
					result = cases[0];
				}
			}
			catch(Exception ex)
			{
				_logger.Error(ex);
			}

			return result;
		}

		/// <summary>
		/// documentIdentifier carries both the collection and the item identifier, which the two
		/// parse extensions split apart; returns the first match or null.
		/// </summary>
		private Document GetDocument(string documentIdentifier)
		{
			Document result = null;
			try
			{
				var collectionName = documentIdentifier.ParseCollectionIdentifier();
				var identifier = documentIdentifier.ParseIdentifier();
				_logger.Debug(string.Format("GetDocument:: Searching case in '{0}' with '{1}'", collectionName, identifier));
				var filter = GetFilter("Identifier", identifier, "=");
				var documents = ConnectServiceConnection.VelviViaClient.GetDocumentsFromCollection(collectionName, filter);
				_logger.Debug(string.Format("GetDocument:: Found document result: {0}", documents != null ? documents.Count : 0));
				if (documents != null && documents.Any())
				{
					result = documents[0];
				}
			}
			catch(Exception ex)
			{
				_logger.Error(ex);
			}

			return result;
		}

		/// <summary>
		/// GetCase reads the ConnectServiceConnection property before the direct field access
		/// below, so the field is set by then. A null document throws at the log line and is caught
		/// there.
		/// </summary>
		private void LinkDocumentToCase(Entity document, int ticketNumber)
		{
			try
			{
				_logger.Debug(string.Format("LinkDocumentToCase: Linking document '{0}' with case number '{1}'", document.Identifier, ticketNumber));
				var caseEnt = GetCase(ticketNumber);
				_connectServiceConnection.VelviViaClient.LinkEntity(document, caseEnt);
			}
			catch(Exception ex)
			{
				_logger.Error(ex);
			}
		}

		/// <summary>
		/// Starts from the existing case, whose Identifier is set and so leads to an update, or
		/// from a new case in the configured collection, whose empty Identifier leads to an insert.
		/// </summary>
		private Case ToCase(TicketDto ticketDto)
		{
			Case result = null;

			if (ticketDto != null)
			{
				result = GetCase(ticketDto.Number);
				if(result == null)
				{
					result = new Case
					{
						CollectionIdentifier = HandlerSettings.TicketSyncConfiguration.ConnectCaseCollection
					};
				}
				
				result.StartDate = ticketDto.CreatedDate;
				// EndDate is only assigned for closed tickets; an open ticket leaves whatever
				// EndDate an existing case already had.
				if (ticketDto.ClosedDate.HasValue)
				{
					result.EndDate = ticketDto.ClosedDate.Value;
				}

				// The extended properties are rebuilt from scratch each time, so the case object
				// sent carries only the properties added below.
				result.ExtendedProperties = new List<ExtendedPropertyValue>();

                _logger.Debug("Filling [Omschrijving/Resultaat]");
                var subjectExt = new ExtendedPropertyStringValue();
                subjectExt.Value = GetQuestionAndAnswerText(ticketDto);
                subjectExt.Name = "Omschrijving/Resultaat";
                result.ExtendedProperties.Add(subjectExt);

                _logger.Debug("Filling [KCRS case number]");
                var casenumberExt = new ExtendedPropertyIntegerValue();
                casenumberExt.Value = ticketDto.Number;
                casenumberExt.Name = "KCRS case number";
                result.ExtendedProperties.Add(casenumberExt);

                // Each field's property name is its FieldId with hyphens removed, e.g. "ab-cd-1"
                // becomes "abcd1"; fields with empty data are skipped.
                if (ticketDto.FieldDataList != null)
				{
					foreach (TicketFieldDataDto fieldData in ticketDto.FieldDataList)
					{
						if (!string.IsNullOrEmpty(fieldData.Data))
						{
							_logger.Debug(string.Format("Filling [{0}]", fieldData.Data));
							switch (fieldData.FieldType)
							{
								// Numeric fields are sent as string properties, just like text
								// fields.
								case FieldDataType.Numeric:
								case FieldDataType.String:
									var textExt = new ExtendedPropertyStringValue();
									textExt.Value = fieldData.Data;
									textExt.Name = fieldData.FieldId.Replace("-", "");
									result.ExtendedProperties.Add(textExt);
									break;
								case FieldDataType.List:
									if (fieldData.Field !=null &&  fieldData.Field.FieldList != null && fieldData.Field.FieldList.Entries != null)
									{
										var listExt = new ExtendedPropertyStringValue();
										// The stored value is the list entry's Title, not its Key;
										// if no entry has the field's key, the field is skipped
										// entirely.
										var listRecord = fieldData.Field.FieldList.Entries.FirstOrDefault(x => x.Key == fieldData.Data);
										if (listRecord == null)
											continue;

										listExt.Value = listRecord.Title;
										listExt.Name = fieldData.FieldId.Replace("-", "");
										result.ExtendedProperties.Add(listExt);
									}
									else
									{
										_logger.Debug(string.Format("List->NULL --> Filling [{0}]", fieldData.Data));
									}
									break;
								case FieldDataType.ListMultiSelect:
									if (fieldData.Field != null && fieldData.Field.FieldList != null && fieldData.Field.FieldList.Entries != null)
									{
										var listExt = new ExtendedPropertyStringValue();
										// Keys are separated by semicolons and each is mapped to
										// its entry Title, with unknown keys dropped. For example,
										// "a;b;x" with a→"Red" and b→"Blue" gives "Red;Blue", and
										// if no key matches, the field is skipped.
										var keys = fieldData.Data.Split(';');
										if (keys == null || keys.Length == 0)
											continue;

										var listValues = new List<string>();
										foreach (var key in keys)
										{
											var listRecord = fieldData.Field.FieldList.Entries.FirstOrDefault(x => x.Key == key);
											if (listRecord != null)
												listValues.Add(listRecord.Title);
										}
										if (!listValues.Any())
											continue;

										listExt.Value = string.Join(";", listValues);
										listExt.Name = fieldData.FieldId.Replace("-", "");
										result.ExtendedProperties.Add(listExt);
									}
									else
									{
										_logger.Debug(string.Format("List->NULL --> Filling [{0}]", fieldData.Data));
									}
									break;
								case FieldDataType.DateTime:
									var dateTimeExt = new ExtendedPropertyDateTimeValue();
									// Convert.ToDateTime parses with the current culture; a value
									// it cannot parse throws out of ToCase, which has no catch,
									// into AddOrUpdateTicketAsCase, so that case is neither
									// inserted nor updated.
									dateTimeExt.Value = Convert.ToDateTime(fieldData.Data);
									dateTimeExt.Name= fieldData.FieldId.Replace("-", "");
									result.ExtendedProperties.Add(dateTimeExt);
									break;
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Joins a fixed warning banner, a description header with ticketDto.Description and a
		/// result header with ticketDto.Result, each separated by Environment.NewLine; a null
		/// Description or Result adds nothing.
		/// </summary>
		private string GetQuestionAndAnswerText(TicketDto ticketDto)
		{
			return Environment.NewLine + "***HIER GEEN HANDMATIGE TEKST INVOEREN! GEBRUIK DE COMMENTAAR OPTIE HIERBOVEN***" + Environment.NewLine +
					Environment.NewLine + "***OMSCHRIJVING***" + Environment.NewLine +
					ticketDto.Description + Environment.NewLine +
					Environment.NewLine + "***RESULTAAT***" + Environment.NewLine +
					ticketDto.Result;
		}

		/// <summary>
		/// The stream is opened outside the try, so a missing or locked file throws to the caller.
		/// A file longer than Int32.MaxValue bytes makes Convert.ToInt32 throw an
		/// OverflowException, which is logged, and null is returned.
		/// </summary>
		private byte[] ReadFileIntoByteArray(string fileName)
		{
			byte[] fileBytes = null;
			var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);

			try
			{
				Int32 blockSize = Convert.ToInt32(fileStream.Length);
				fileBytes = new byte[blockSize];
				fileStream.Read(fileBytes, 0, blockSize);
			}
			catch (Exception ex)
			{
                _logger.Error(ex);
                if (fileStream != null) fileStream.Close();
			}
			finally
			{
				fileStream.Close();
				
			}

			return fileBytes;
		}

		/// <summary>
		/// With no criteria configured every ticket passes. Otherwise at least one OR entry must
		/// match, when OR entries exist, and every AND entry must match. For example, with OR A, OR
		/// B and AND C, a ticket matching B and C passes and one matching only A fails. Entries
		/// that are neither OR nor AND are ignored, and a null FieldCondition throws inside Where,
		/// is caught and yields false.
		/// </summary>
		private bool IsValidCriteria(TicketDto ticketDto)
		{
			var result = true;

			try
			{
				_logger.Debug("IsValidCriteria: Checking criteria list");
				if (HandlerSettings.TicketSyncConfiguration.SyncCriteriaList != null && HandlerSettings.TicketSyncConfiguration.SyncCriteriaList.Any())
				{
					var matchedOrCriteria = false;
					var mactchedAndCriteria = true;
					var ortTicketSyncCriteriaDtos = HandlerSettings.TicketSyncConfiguration.SyncCriteriaList.Where(x => x.FieldCondition.ToUpperInvariant() == "OR").ToList();
					if (ortTicketSyncCriteriaDtos != null && ortTicketSyncCriteriaDtos.Any())
					{
						_logger.Debug("IsValidCriteria: Checking OR criteria list");
						foreach (var ortTicketSyncCriteriaDto in ortTicketSyncCriteriaDtos)
						{
							if(IsValidCriteria(ticketDto, ortTicketSyncCriteriaDto))
							{
								_logger.Debug("IsValidCriteria: Matched OR criteria");
								matchedOrCriteria = true;
								break;
							}
						}
					}
					else
					{
						matchedOrCriteria = true;
					}

					if(matchedOrCriteria)
					{
						var andTicketSyncCriteriaDtos = HandlerSettings.TicketSyncConfiguration.SyncCriteriaList.Where(x => x.FieldCondition.ToUpperInvariant() == "AND").ToList();
						if (andTicketSyncCriteriaDtos != null && andTicketSyncCriteriaDtos.Any())
						{
							_logger.Debug("IsValidCriteria: Checking AND criteria list");
							foreach (var andTicketSyncCriteriaDto in andTicketSyncCriteriaDtos)
							{
								if (!IsValidCriteria(ticketDto, andTicketSyncCriteriaDto))
								{
									_logger.Debug("IsValidCriteria: Didn't matched AND criteria");
									mactchedAndCriteria = false;
									break;
								}
							}
						}
					}

					result = matchedOrCriteria && mactchedAndCriteria;
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				result = false;
			}

			_logger.Debug(string.Format("IsValidCriteria: Returnning:{0}", result));

			return result;
		}

		/// <summary>
		/// Only List and ListMultiSelect fields are compared: the field Title must equal FieldName
		/// ignoring case, and FieldValue must contain the ticket's data as a case-insensitive
		/// substring. For example, FieldValue "Urgent;High" matches data "High".
		/// </summary>
		private bool IsValidCriteria(TicketDto ticketDto, TicketSyncCriteriaDto ticketSyncCriteriaDto)
		{
			var result = false;
			try
			{
				if (ticketDto != null && ticketDto.FieldDataList != null &&
					ticketSyncCriteriaDto != null && !string.IsNullOrEmpty(ticketSyncCriteriaDto.FieldName) && !string.IsNullOrEmpty(ticketSyncCriteriaDto.FieldValue))
				{
					foreach (var ticketFieldDataDto in ticketDto.FieldDataList)
					{
						if (!string.IsNullOrEmpty(ticketFieldDataDto.Data))
						{
							switch (ticketFieldDataDto.FieldType)
							{
								case FieldDataType.List:
									_logger.Debug(string.Format("IsValidCriteria: Comparing criteria with LIST field type [TicketFieldName:{0}, TicketFieldValue:{1}], [CriteriaFieldName:{2}, CriteriaFieldValue:{3}]", 
												ticketFieldDataDto.Field != null ? ticketFieldDataDto.Field.Title : null,
												ticketFieldDataDto.Data,
												ticketSyncCriteriaDto.FieldName,
												ticketSyncCriteriaDto.FieldValue));

									if (ticketFieldDataDto.Field != null &&
											string.Compare(ticketFieldDataDto.Field.Title, ticketSyncCriteriaDto.FieldName, StringComparison.OrdinalIgnoreCase) == 0 &&
											ticketSyncCriteriaDto.FieldValue.Contains(ticketFieldDataDto.Data, StringComparison.OrdinalIgnoreCase))
									{
										result = true;
										// This break only leaves the switch; the result check at
										// the end of the loop body stops the scan over the
										// remaining fields.
										break;
									}
									break;
								case FieldDataType.ListMultiSelect:
									_logger.Debug(string.Format("IsValidCriteria: Comparing criteria with MULTILIST field type [TicketFieldName:{0}, TicketFieldValue:{1}], [CriteriaFieldName:{2}, CriteriaFieldValue:{3}]",
											ticketFieldDataDto.Field != null ? ticketFieldDataDto.Field.Title : null,
											ticketFieldDataDto.Data,
											ticketSyncCriteriaDto.FieldName,
											ticketSyncCriteriaDto.FieldValue));

									if (ticketFieldDataDto.Field != null &&
												string.Compare(ticketFieldDataDto.Field.Title, ticketSyncCriteriaDto.FieldName, StringComparison.OrdinalIgnoreCase) == 0)
									{
										// Each semicolon-separated value is tested on its own, and
										// one contained value is enough for a match.
										var fieldDataValues = ticketFieldDataDto.Data.Split(';');
										if(fieldDataValues != null && fieldDataValues.Length > 0)
										{
											foreach (var fieldDataValue in fieldDataValues)
											{
												if(ticketSyncCriteriaDto.FieldValue.Contains(fieldDataValue, StringComparison.OrdinalIgnoreCase))
												{
													result = true;
													break;
												}
											}
										}

										if (result)
											break;
									}
									break;
							}
						}

						if (result)
							break;
					}
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}

			return result;
		}

		/// <summary>
		/// Returns a DTO rebuilt from the database row with the same Id, passed as a string
		/// parameter; if no row is found or the query fails, the original DTO is returned
		/// unchanged.
		/// </summary>
		private TicketDto GetLatestTicket(TicketDto ticketDto)
		{
			TicketDto result = ticketDto;
			try
			{
				using (var persistenceManager = new PersistenceManager())
				{
					using (IPersistenceManager persMng = persistenceManager.CdrPersistenceManager())
					{
						var hqlQuery = "SELECT t FROM Dorneno.Kcs.Tickets.Entities.Ticket t WHERE t.Id=:TicketId";
						var query = persMng.Session.CreateQuery(hqlQuery);
						query.SetParameter("TicketId", Convert.ToString(ticketDto.Id));
						query.SetTimeout(-1);

						var ticketsList = query.List<Ticket>().Distinct().ToList();
						if (ticketsList != null && ticketsList.Any())
						{
							result = Ticket.ToDto(ticketsList[0]);
						}
						else
						{
							_logger.Debug(string.Format("Ticket with id '{0}' was not found", ticketDto.Id));
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}

			return result;
		}

		/// <summary>
		/// Closes the connection and clears the field, so a later property read on this instance
		/// would open a new connection.
		/// </summary>
		public void Dispose()
		{
			if (_connectServiceConnection != null)
			{
				_connectServiceConnection.CloseConnection();
				_connectServiceConnection = null;
			}
		}
	}
}
