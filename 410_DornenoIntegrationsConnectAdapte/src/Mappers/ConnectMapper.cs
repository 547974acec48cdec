/*
 * Translates between the VelviVia Case entity and the CaseDto used by the Connect adapter, in both
 * directions. ToDtoCoreDetails copies only the two identifiers. MapToStUFZKNEntity builds a full
 * DTO from a case, including the status position, the result and a fixed set of named extended
 * properties. MapToConnectEntity writes a DTO back onto an existing case, filling some fields only
 * when empty, overwriting others and rebuilding the extended property list. The GetValue overloads
 * hold the merge rule used on the way back: a non-null incoming value wins, and a null keeps the
 * existing one.
 */
namespace Dorneno.Integrations.ConnectAdapter.Mappers
{
	using log4net;
	using global::VelviVia.Entities;
	using Base.Dtos;
	using VelviVia;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using ConnectCommon;

	public partial class ConnectMapper
	{
		/// <summary>
		/// Injected once and only read afterwards; MapToStUFZKNEntity takes DefaultSource from it
		/// for every DTO it builds.
		/// </summary>
		private readonly IConnectConfigurationProvider configurationProvider;

		public ConnectMapper(IConnectConfigurationProvider configurationProvider)
		{
			this.configurationProvider = configurationProvider;
		}

		/// <summary>
		/// Convert a list of Case to a list of CaseDto with core details
		/// </summary>
		/// <param name="cases"></param>
		/// <returns></returns>
		public List<CaseDto> ToDtoCoreDetails(List<Case> cases)
		{
			// Starts as null so that an empty input list yields null, not an empty list; callers
			// must handle both null and a populated list.
			List<CaseDto> result = null;

			if (cases.Any())
			{
				// The method group binds to the single-Case overload below, so a null element
				// becomes a null entry instead of throwing.
				result = cases.Select(ToDtoCoreDetails).ToList();
			}

			return result;
		}

		/// <summary>
		/// Convert Case to CaseDto with core details
		/// </summary>
		/// <param name="dcCase"></param>
		/// <returns></returns>
		public CaseDto ToDtoCoreDetails(Case dcCase)
		{
			if (dcCase == null)
			{
				return null;
			}

			// Only the two identifiers are copied; every other DTO member keeps its default.
			var caseDto = new CaseDto
			{
				UniqueId = dcCase.Identifier,
				ExternalId = dcCase.ExternalId
			};

			logger.DebugFormat("ToDtoCoreDetails(Case): UniqueId:{0} and ExternalId:{1}", caseDto.UniqueId, caseDto.ExternalId);

			return caseDto;
		}


		/// <summary>
		/// Map to GetZaakStUFZKN
		/// </summary>
		/// <param name="dcCase"></param>
		/// <returns></returns>		
		public CaseDto MapToStUFZKNEntity(Case dcCase)
		{
			logger.Debug("MapToStUFZKNEntity(dcCase): Start");

			// A blank or whitespace CaseNumber falls back to Identifier, so a case with CaseNumber
			// "  " and Identifier "Z-17" gets Number "Z-17".
			var caseDto = new CaseDto
			{
				Number = !string.IsNullOrWhiteSpace(dcCase.CaseNumber) ? dcCase.CaseNumber : dcCase.Identifier
			};

			logger.DebugFormat("Number is {0}", caseDto.Number);

			caseDto.Description = dcCase.Description;

			logger.DebugFormat("Description is {0}", caseDto.Description);

			caseDto.IntakeId = dcCase.IntakeID;

			logger.DebugFormat("IntakeId is {0}", caseDto.IntakeId);

			logger.DebugFormat("StartDate is before converting  {0}", dcCase.StartDate);

			caseDto.StartDate = GetValue(dcCase.StartDate);

			logger.DebugFormat("StartDate is {0}", caseDto.StartDate);

			caseDto.MaximumEndDate = GetValue(dcCase.MaximumEndDate);

			logger.DebugFormat("MaximumEndDate is {0}", caseDto.MaximumEndDate);

			caseDto.ActualEndDate = GetValue(dcCase.EndDate);

			logger.DebugFormat("ActualEndDate is {0}", caseDto.ActualEndDate);

			caseDto.PlannedEndDate = GetValue(dcCase.DesiredEndDate);

			logger.DebugFormat("PlannedEndDate is {0}", caseDto.PlannedEndDate);

			caseDto.Handled = dcCase.IsProcessed;

			logger.DebugFormat("Handled is {0}", caseDto.Handled);

			caseDto.ExternalId = dcCase.ExternalId;

			logger.DebugFormat("ExternalId is {0}", caseDto.ExternalId);

			caseDto.ExternalIdentifierType = dcCase.ExternalIdentifierType;

			logger.DebugFormat("ExternalIdentifierType is {0}", caseDto.ExternalIdentifierType);

			caseDto.ItemKey = dcCase.DornenoUniqueID;

			logger.DebugFormat("ItemKey is {0}", caseDto.ItemKey);

			caseDto.CreatedDate = GetValue(dcCase.DateCreated);

			logger.DebugFormat("CreatedDate is {0}", caseDto.CreatedDate);

			caseDto.Handler = dcCase.Handler;

			logger.DebugFormat("Handler is {0}", caseDto.Handler);

			caseDto.UniqueId = dcCase.Identifier;

			logger.DebugFormat("UniqueId(Identifier) is {0}", caseDto.UniqueId);

			caseDto.LastModifiedBy = dcCase.LastModifiedBy;

			logger.DebugFormat("LastModifiedBy is {0}", caseDto.LastModifiedBy);

			caseDto.Channel = dcCase.Channel;

			logger.DebugFormat("Channel is {0}", caseDto.Channel);

			// This value comes from configuration, not from the case, so every DTO from one mapper
			// instance carries the same DefaultSource.
			caseDto.DefaultSource = configurationProvider.DefaultSource;

			logger.DebugFormat("DefaultSource is {0}", caseDto.DefaultSource);

			// With a blank status, Status stays unset and no sequence number or last-status flag
			// is worked out.
			if (!string.IsNullOrWhiteSpace(dcCase.Status))
			{
				// Only Code is cut to the first 10 characters; Description keeps the full text.
				// For example "InBehandeling" (13 characters) gives Code "InBehandel", while
				// "Registered" (exactly 10) is kept whole.
				caseDto.Status = new StatusDto
				{
					//Code needs to be less than 10 chars length
					Code = (dcCase.Status.Length > 10) ? dcCase.Status.Substring(0, 10) : dcCase.Status,
					Description = dcCase.Status
				};

				//Check and Populate whether the status is last status or not if possible

				int seqNo = 1;

				// The position can only be found when the case type lists its statuses; without
				// that list SequenceNumber and LastStatus are left untouched.
				if (dcCase.CaseType != null && dcCase.CaseType.Statusses != null && dcCase.CaseType.Statusses.Length > 0)
				{
					foreach (var caseStatus in dcCase.CaseType.Statusses)
					{
						// The comparison ignores case, and seqNo is 1-based and counts every
						// entry. If the name occurs twice, the later position overwrites the
						// earlier one. With statuses ["Received","InProgress","Closed"] and status
						// "closed", SequenceNumber becomes 3.
						if (string.Compare(caseStatus, dcCase.Status, StringComparison.OrdinalIgnoreCase) == 0)
						{
							caseDto.Status.SequenceNumber = seqNo;
						}

						seqNo++;
					}

					logger.DebugFormat("caseEntity.Status.SequenceNumber is {0}", caseDto.Status.SequenceNumber);

					// A status is the last one when its 1-based position equals the list length.
					// In the example above, 3 == 3 sets LastStatus. When the status is not in the
					// list, no assignment happens in the loop and the flag stays unset.
					if (caseDto.Status.SequenceNumber == dcCase.CaseType.Statusses.Length)
					{
						caseDto.Status.LastStatus = true;
						logger.DebugFormat("LastStatus is {0}", caseDto.Status.LastStatus);
					}
				}

				logger.DebugFormat("Status.Code is {0}", caseDto.Status.Code);
				logger.DebugFormat("Status.Description is {0}", caseDto.Status.Description);
			}


			// The same result text is used as both Code and Description; unlike the status code,
			// it is not shortened.
			if (!string.IsNullOrWhiteSpace(dcCase.Result))
			{
				caseDto.Result = new ResultDto
				{
					Code = dcCase.Result,
					Description = dcCase.Result
				};

				logger.DebugFormat("Result Code is {0}", caseDto.Result.Code);
			}

			// Everything in this block runs only when the case has at least one extended property.
			// That includes XmlMessage, XmlDataXsdSchema and XmlDataXslFileName, which come from
			// plain case fields, so a case without extended properties returns with those DTO
			// fields unset.
			if (dcCase.ExtendedProperties != null && dcCase.ExtendedProperties.Any())
			{
				var list = dcCase.ExtendedProperties.ToList();

				logger.DebugFormat("ExtendedProperties count = {0}", list.Count);

				// A Result is created even when the case has no result text, so that
				// Result.Explanation always has a place to go.
				if (caseDto.Result == null)
				{
					caseDto.Result = new ResultDto();
				}

				caseDto.Result.Explanation = list.GetExtendedPropertyStringValue("ResultExplanation");

				caseDto.IsPublished = list.GetExtendedPropertyBooleanValue("IsPublished");

				logger.DebugFormat("Published is {0}", caseDto.IsPublished);

				caseDto.IsSubCase = list.GetExtendedPropertyBooleanValue("SubCase");

				logger.DebugFormat("Subcase is {0}", caseDto.IsSubCase);

				caseDto.XmlMessage = FormatXmLforXmlDataNode(dcCase.XmlData);

				caseDto.XmlDataXsdSchema = dcCase.XmlDataXsdSchema;

				caseDto.XmlDataXslFileName = dcCase.XmlDataXslFileName;

				caseDto.MarkSource = list.GetExtendedPropertyStringValue("MarkSource");

				caseDto.Audit = list.GetExtendedPropertyStringValue("FeedBack");

				caseDto.Location = list.GetExtendedPropertyStringValue("Location");

				caseDto.Sleutelverzendend = list.GetExtendedPropertyStringValue("Sleutelverzendend");

				caseDto.ResponsiblePerson = list.GetExtendedPropertyStringValue("ResponsiblePerson");

				caseDto.EmailAddress = list.GetExtendedPropertyStringValue("EmailAddress");

				caseDto.OrganisationCode = list.GetExtendedPropertyStringValue("OrganisationCode");

				logger.DebugFormat("EmailAddress is {0}", caseDto.EmailAddress);

				caseDto.PhoneNumber = list.GetExtendedPropertyStringValue("PhoneNumber");

				logger.DebugFormat("PhoneNumber is {0}", caseDto.PhoneNumber);

				caseDto.Explanation = list.GetExtendedPropertyStringValue("Explanation");

				logger.DebugFormat("Explanation is {0}", caseDto.Explanation);

				caseDto.RequestName = list.GetExtendedPropertyStringValue("RequestName");

				logger.DebugFormat("RequestName is {0}", caseDto.RequestName);

				caseDto.PaymentStatus = list.GetExtendedPropertyStringValue("PaymentStatus");

				logger.DebugFormat("PaymentStatus is {0}", caseDto.PaymentStatus);

				caseDto.PaymentID = list.GetExtendedPropertyStringValue("PaymentID");

				logger.DebugFormat("PaymentID is {0}", caseDto.PaymentID);

				// The whole property list goes out together with CaseKnownExtendedProperties,
				// after the named values above have been read into their own DTO members.
				caseDto.ExtendedProperties = GetExtraElements(list, CaseKnownExtendedProperties);
			}

			logger.Debug("MapToStUFZKNEntity(dcCase): End");

			return caseDto;
		}

		/// <summary>
		/// Map to GetZakCasesStUFZKN
		/// </summary>
		/// <param name="dcCases"></param>
		/// <returns></returns>		
		public List<CaseDto> MapToStUFZKNEntity(List<Case> dcCases)
		{
			// Each case is mapped with the single-case overload, in input order.
			return dcCases.Select(MapToStUFZKNEntity).ToList();
		}

		/// <summary>
		/// map to connect Case entity        
		/// </summary>
		/// <param name="caseEntity"></param>
		/// <param name="dcCase"></param>
		/// <param name="caseType"></param>
		/// <returns></returns>
		public Case MapToConnectEntity(CaseDto caseEntity, Case dcCase, CaseType caseType)
		{
			// The passed-in dcCase is changed in place and the same instance is returned; callers
			// that keep a reference see the changes.
			logger.Debug("MapWithDornenoEntity : Starts");

			logger.DebugFormat("CollectionIdentifier is {0}", dcCase.CollectionIdentifier);

			// Identifier and ExternalId are only filled when the case has none yet, so an existing
			// key is never replaced by the DTO value.
			if (string.IsNullOrWhiteSpace(dcCase.Identifier))
			{
				dcCase.Identifier = caseEntity.UniqueId;
			}

			logger.DebugFormat("Case Identifier is {0}", dcCase.Identifier);

			if (string.IsNullOrWhiteSpace(dcCase.ExternalId))
			{
				dcCase.ExternalId = caseEntity.ExternalId;
			}

			logger.DebugFormat("ExternalId is {0}", dcCase.ExternalId);

			// ExternalIdentifierType needs the case value to be blank and the DTO value to be
			// non-blank, so a blank DTO value never overwrites anything.
			if (string.IsNullOrWhiteSpace(dcCase.ExternalIdentifierType) && !string.IsNullOrWhiteSpace(caseEntity.ExternalIdentifierType))
			{
				dcCase.ExternalIdentifierType = caseEntity.ExternalIdentifierType;
			}

			logger.DebugFormat("ExternalIdentifierType is {0}", dcCase.ExternalIdentifierType);

			// These go through GetValue, so any non-null DTO value, even an empty string, replaces
			// the case value.
			dcCase.Handler = GetValue(caseEntity.Handler, dcCase.Handler);

			logger.DebugFormat("Case Handler is {0}", dcCase.Handler);

			dcCase.CaseNumber = GetValue(caseEntity.Number, dcCase.CaseNumber);

			logger.DebugFormat("CaseNumber is {0}", dcCase.CaseNumber);

			dcCase.DateCreated = GetValue(caseEntity.CreatedDate, dcCase.DateCreated);

			logger.DebugFormat("DateCreated is {0}", dcCase.DateCreated);


			// IntakeID is only written when the case has none; once set it is kept across later
			// mappings.
			if (string.IsNullOrWhiteSpace(dcCase.IntakeID))
			{
				logger.Debug("IntakeID is empty, so adding new value.");
				dcCase.IntakeID = GetValue(caseEntity.IntakeId, dcCase.IntakeID);
			}

			logger.DebugFormat("IntakeID is {0}", dcCase.IntakeID);


			dcCase.Description = GetValue(caseEntity.Description, dcCase.Description);

			logger.DebugFormat("Description is {0}", dcCase.Description);

			dcCase.EndDate = GetValue(caseEntity.ActualEndDate, dcCase.EndDate);

			logger.DebugFormat("EndDate is {0}", dcCase.EndDate);

			dcCase.DesiredEndDate = GetValue(caseEntity.PlannedEndDate, dcCase.DesiredEndDate);

			logger.DebugFormat("DesiredEndDate is {0}", dcCase.DesiredEndDate);

			dcCase.MaximumEndDate = GetValue(caseEntity.MaximumEndDate, dcCase.MaximumEndDate);

			logger.DebugFormat("MaximumEndDate is {0}", dcCase.MaximumEndDate);

			dcCase.StartDate = GetValue(caseEntity.StartDate, dcCase.StartDate);

			logger.DebugFormat("StartDate is {0}", dcCase.StartDate);

			// IsProcessed is worked out again on every call rather than merged. A DTO without
			// ActualEndDate, or with DateTime.MinValue, clears a flag that was true before, and
			// only a date strictly between MinValue and MaxValue sets it.
			dcCase.IsProcessed = (caseEntity.ActualEndDate.HasValue && caseEntity.ActualEndDate > DateTime.MinValue && caseEntity.ActualEndDate < DateTime.MaxValue);

			logger.InfoFormat("Case Process is {0}", dcCase.IsProcessed);

			// Only the result and status codes are written to the case; the status description
			// goes into the StatusDescription extended property further down.
			if (caseEntity.Result != null)
			{
				dcCase.Result = GetValue(caseEntity.Result.Code, dcCase.Result);
			}

			logger.InfoFormat("Case Result is {0}", dcCase.Result);

			if (caseEntity.Status != null)
			{
				dcCase.Status = GetValue(caseEntity.Status.Code, dcCase.Status);
			}

			logger.DebugFormat("Status code is {0}", dcCase.Status);

			// Blank XML text is skipped, so the existing XmlData is kept; otherwise the text is
			// stored after passing through GetXmlStringWithOutDeclaration.
			if (!string.IsNullOrWhiteSpace(caseEntity.XmlMessage))
			{
				logger.Debug("Adding memo xml");

				dcCase.XmlData = GetXmlStringWithOutDeclaration(caseEntity.XmlMessage);
			}

			if (!string.IsNullOrWhiteSpace(caseEntity.XmlDataXsdSchema))
			{
				dcCase.XmlDataXsdSchema = caseEntity.XmlDataXsdSchema;
			}

			if (!string.IsNullOrWhiteSpace(caseEntity.XmlDataXslFileName))
			{
				dcCase.XmlDataXslFileName = caseEntity.XmlDataXslFileName;
			}

			dcCase.Channel = GetValue(caseEntity.Channel, dcCase.Channel);

			logger.DebugFormat("Channel is {0}", dcCase.Channel);

			// This new list replaces dcCase.ExtendedProperties at the end. Any property that is
			// not added again here is dropped from the case; only MarkSource and VisibleFor are
			// carried over from the existing list.
			List<ExtendedPropertyValue> extendedProperties = new List<ExtendedPropertyValue>();

			// SubCase is added only when true, so a false value leaves no SubCase entry at all.
			if (caseEntity.IsSubCase)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("SubCase", (object)caseEntity.IsSubCase, ExtendedPropertyEnum.Bool));

				logger.DebugFormat("Extended property {0} added with value {1}", "SubCase", caseEntity.IsSubCase);
			}

			// Most string properties are added whenever they are non-null, even if empty; FeedBack
			// below is the exception and needs a non-blank value.
			if (caseEntity.Location != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("Location", caseEntity.Location, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "Location", caseEntity.Location);
			}

			if (caseEntity.Status != null && caseEntity.Status.Description != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("StatusDescription", caseEntity.Status.Description, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "StatusDescription", caseEntity.Status.Description);
			}

			// MarkSource is only pushed in when the case does not have one yet; when it already
			// has one, the existing entry is copied into the new list so it is kept.
			if (caseEntity.MarkSource != null)
			{
				//MarkSource is only pushed in when the case does not have one yet

				string value = null;

				if (dcCase.ExtendedProperties != null && dcCase.ExtendedProperties.Any())
				{
					value = dcCase.ExtendedProperties.ToList().GetExtendedPropertyStringValue("MarkSource");

					logger.DebugFormat("MarkSource = {0}", value);
				}


				if (string.IsNullOrWhiteSpace(value))
				{
					logger.Debug("MarkSource is empty, so adding new value.");

					extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("MarkSource", caseEntity.MarkSource, ExtendedPropertyEnum.String));

					logger.DebugFormat("Extended property {0} added with value {1}", "MarkSource", caseEntity.MarkSource);
				}
				else
				{
					// Copies the existing entry object itself, matched by its exact Name, rather
					// than creating a new one.
					extendedProperties.Add(dcCase.ExtendedProperties.Where(x => x.Name == "MarkSource").First());
				}
			}

			// VisibleFor never comes from the DTO; an existing non-empty VisibleFor entry is
			// copied across so the rebuild keeps it.
			if (dcCase.ExtendedProperties != null && dcCase.ExtendedProperties.Any() && !string.IsNullOrEmpty(dcCase.ExtendedProperties.ToList().GetExtendedPropertyStringValue("VisibleFor")))
			{
				extendedProperties.Add(dcCase.ExtendedProperties.Where(x => x.Name == "VisibleFor").First());
			}

			if (!string.IsNullOrWhiteSpace(caseEntity.Audit))
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("FeedBack", caseEntity.Audit, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "FeedBack", caseEntity.Audit);
			}

			if (caseEntity.EmailAddress != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("EmailAddress", caseEntity.EmailAddress, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "EmailAddress", caseEntity.EmailAddress);
			}

			if (caseEntity.PhoneNumber != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("PhoneNumber", caseEntity.PhoneNumber, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "PhoneNumber", caseEntity.PhoneNumber);
			}

			if (caseEntity.CommunicationMethod != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("CommunicationMethod", caseEntity.CommunicationMethod, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "CommunicationMethod", caseEntity.CommunicationMethod);
			}

			// IsPublished is nullable, so false is stored as well as true; only a missing value
			// adds no entry.
			if (caseEntity.IsPublished.HasValue)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("IsPublished", caseEntity.IsPublished, ExtendedPropertyEnum.Bool));

				logger.DebugFormat("Extended Property {0}  is added with value {1}", "IsPublished", caseEntity.IsPublished);
			}

			if (caseEntity.ResponsiblePerson != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("ResponsiblePerson", caseEntity.ResponsiblePerson, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "ResponsiblePerson", caseEntity.ResponsiblePerson);
			}
			if (caseEntity.Sleutelverzendend != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("Sleutelverzendend", caseEntity.Sleutelverzendend, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "Sleutelverzendend", caseEntity.Sleutelverzendend);
			}

			if (caseEntity.OrganisationCode != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("OrganisationCode", caseEntity.OrganisationCode, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "OrganisationCode", caseEntity.OrganisationCode);
			}

			if (caseEntity.Explanation != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("Explanation", caseEntity.Explanation, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "Explanation", caseEntity.Explanation);
			}

			if (caseEntity.RequestName != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("RequestName", caseEntity.RequestName, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "RequestName", caseEntity.RequestName);
			}

			if (caseEntity.PaymentStatus != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("PaymentStatus", caseEntity.PaymentStatus, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "PaymentStatus", caseEntity.PaymentStatus);
			}

			if (caseEntity.PaymentID != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("PaymentID", caseEntity.PaymentID, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "PaymentID", caseEntity.PaymentID);
			}

			if (caseEntity.Result != null && caseEntity.Result.Explanation != null)
			{
				extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("ResultExplanation", caseEntity.Result.Explanation, ExtendedPropertyEnum.String));

				logger.DebugFormat("Extended property {0} added with value {1}", "ResultExplanation", caseEntity.Result.Explanation);
			}

			// Assigned only after every property has been added, so the MarkSource and VisibleFor
			// checks above still read the case's old list.
			dcCase.ExtendedProperties = extendedProperties;
			// The caseType argument always replaces the case's type, so passing null clears it.
			dcCase.CaseType = caseType;

			if (dcCase.CaseType != null)
			{
				logger.DebugFormat("CaseType code is {0}", dcCase.CaseType.Identifier);
				logger.DebugFormat("CaseTypeDescription  is {0}", dcCase.CaseType.Description);
			}

			logger.Debug("MapWithDornenoEntity : Ends");

			return dcCase;
		}

		/// <summary>
		/// Returns source whenever it is not null; only null keeps the destination.
		/// </summary>
		private T GetValue<T>(T source, T destination)
		{
			// For a non-nullable value type T this test is always true, so such a source always
			// wins.
			if (source != null)
			{
				logger.DebugFormat("OldValue='{0}' NewValue='{1}'", destination, source);
				destination = source;
			}

			return destination;
		}

		/// <summary>
		/// Overload resolution picks this non-generic version for string arguments. An empty string
		/// still counts as a value and overwrites; only null keeps the destination.
		/// </summary>
		private string GetValue(string source, string destination)
		{
			if (source != null)
			{
				logger.DebugFormat("OldValue='{0}' NewValue='{1}'", destination, source);
				destination = source;
			}

			return destination;
		}

		/// <summary>
		/// Merges a nullable incoming date into a non-nullable one: a missing source keeps the
		/// destination, and any present value, including DateTime.MinValue, replaces it.
		/// </summary>
		private DateTime GetValue(DateTime? source, DateTime destination)
		{
			if (source.HasValue)
			{
				logger.DebugFormat("OldValue='{0}' NewValue='{1}'", destination, source);
				destination = source.Value;
			}

			return destination;
		}
	}
}
