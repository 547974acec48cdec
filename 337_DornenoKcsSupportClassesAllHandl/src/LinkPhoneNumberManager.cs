using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using NHibernate;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
	/// <summary>
	/// Provides business methods for link email entity.
	/// </summary>
	public class LinkPhoneNumberManager : IDisposable
	{
		#region fields

		/// <summary>
		/// Logger instance.
		/// </summary>
		private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(LinkEmailManager));

		#endregion

		#region Methods

		#region GetEntity

		/// <summary>
		/// Returns link email by source id.
		/// </summary>
		/// <param name="id">Source Id</param>
		/// <returns>Returns link email dto</returns>
		public static LinkEmailDto GetEntity(string id)
		{
			// Stays null when the id is empty, nothing matches, or the query throws; errors are
			// logged, not rethrown.
			LinkEmailDto linkEmailDto = null;
			if (!string.IsNullOrEmpty(id))
			{
				try
				{
					using (var persistenceManager = new PersistenceManager())
					{
						using (var trans = persistenceManager.CdrPersistenceManager())
						{
							var query = trans.Session.CreateQuery(
								"select e from Dorneno.Kcs.Email.Entities.LinkEmail e where e.SourceId=:SourceId");
							query.SetTimeout(-1);
							// The id is lower-cased before matching, so a lookup finds a record
							// only when its SourceId was stored in lower case.
							query.SetParameter("SourceId", id.ToLowerInvariant());
							var result = query.List<LinkEmail>();
							if (result != null && result.Count > 0)
							{
								// Only the first match is returned; any further records with the
								// same SourceId are ignored.
								linkEmailDto = LinkEmail.ToDto(result[0]);
							}
						}
					}
				}
				catch (Exception ex)
				{
					_logger.Error(ex);
				}
			}

			return linkEmailDto;
		}

		/// <summary>
		/// Returns list link email by sources ids.
		/// </summary>
		/// <param name="ids">Source Ids</param>
		/// <returns>Returns list link email dtos</returns>
		public static List<LinkEmailDto> GetEntityList(List<string> ids)
		{
			// Returns null rather than an empty list when the input is empty, nothing matches, or
			// the query fails.
			List<LinkEmailDto> linkEmailDto = null;
			if (ids != null && ids.Any())
			{
				try
				{
					using (var persistenceManager = new PersistenceManager())
					{
						using (var trans = persistenceManager.CdrPersistenceManager())
						{
							var query = trans.Session.CreateQuery(
								"select e from Dorneno.Kcs.Email.Entities.LinkEmail e where e.SourceId in (:SourceIds)");
							query.SetTimeout(-1);
							// Unlike GetEntity, these ids are passed without lower-casing.
							query.SetParameterList("SourceIds", ids);
							var result = query.List<LinkEmail>();
							if (result != null && result.Any())
							{
								linkEmailDto = LinkEmail.ToDto(result);
							}
						}
					}
				}
				catch (Exception ex)
				{
					_logger.Error(ex);
				}
			}

			return linkEmailDto;
		}

		/// <summary>
		/// Checks if the EmailAddress is linked already
		/// </summary>
		/// <param name="id">Target id.</param>
		/// <returns>Returns true if email address is already linked or not.</returns>
		public static bool IsEmailEntityLinked(string id)
		{
			// A query error also yields false, because GetEntityByTargetId logs it and returns
			// null.
			return GetEntityByTargetId(id) != null;
		}

		/// <summary>
		/// Returns link email by target id.
		/// </summary>
		/// <param name="id">Target Id</param>
		/// <returns>Returns link email dto</returns>
		public static LinkEmailDto GetEntityByTargetId(string id)
		{
			LinkEmailDto linkEmailDto = null;
			if (!string.IsNullOrEmpty(id))
			{
				try
				{
					using (var persistenceManager = new PersistenceManager())
					{
						using (var trans = persistenceManager.CdrPersistenceManager())
						{
							var query = trans.Session.CreateQuery(
								"select e from Dorneno.Kcs.Email.Entities.LinkEmail e where e.TargetId=:TargetId");
							query.SetTimeout(-1);
							query.SetParameter("TargetId", id);
							var result = query.List<LinkEmail>();
							if (result != null && result.Count > 0)
							{
								linkEmailDto = LinkEmail.ToDto(result[0]);
							}
						}
					}
				}
				catch (Exception ex)
				{
					_logger.Error(ex);
				}
			}

			return linkEmailDto;
		}

		/// <summary>
		/// Deletes the link email entity.
		/// </summary>
		/// <param name="id">Target id</param>
		/// <returns>Flag if the operation was successful</returns>
		public static bool DeleteEmailEntityLinked(string id)
		{
			bool saved = false;
			if (!string.IsNullOrEmpty(id))
			{
				using (var persistenceManager = new PersistenceManager())
				{
					using (var trans = persistenceManager.CdrPersistenceManager())
					{
						var query =
							trans.Session.CreateQuery("select e from Dorneno.Kcs.Email.Entities.LinkEmail e where e.TargetId=:TargetId");
						query.SetTimeout(-1);
						query.SetParameter("TargetId", id);
						var result = query.List<LinkEmail>();
						if (result != null && result.Count > 0)
						{
							// Only the first record for this target is deleted, and true means a
							// record was found and passed to Delete.
							trans.Delete(result[0]);
							saved = true;
						}
					}
				}
			}

			return saved;
		}

		/// <summary>
		/// Save the link email.
		/// </summary>
		/// <param name="linkEmailDto">Link Email Dto</param>
		/// <param name="recordOperationMode">Operation Mode</param>
		/// <returns>Returns true if successfully saved or not</returns>
		public static bool SaveLinkEmail(LinkEmailDto linkEmailDto,
			Core.Global.RecordOperationMode recordOperationMode)
		{
			var saved = false;
			try
			{
				using (var persistenceManager = new PersistenceManager())
				{
					using (var trans = persistenceManager.CdrPersistenceManager())
					{
						//Check if a record already exist with this sourceid
						if (linkEmailDto != null)
						{
							// GetEntity and GetEntityByTargetId open their own persistence
							// managers, so these lookups run outside trans.
							var existingRecord = GetEntity(linkEmailDto.SourceId);
							//Check if a record already exist only with Target Id, if so update it
							if (existingRecord == null)
							{
								// Falling back to the target id makes a contact whose address
								// changed reuse its existing link instead of gaining a second one.
								existingRecord = GetEntityByTargetId(linkEmailDto.TargetId);
							}

							if (existingRecord != null)
							{
								// The matched record is overwritten field by field with the
								// incoming values, so SourceId also moves to the new address.
								existingRecord.SourceId = linkEmailDto.SourceId;
								existingRecord.TargetId = linkEmailDto.TargetId;
								existingRecord.TargetType = linkEmailDto.TargetType;
								existingRecord.TargetSource = linkEmailDto.TargetSource;
								existingRecord.TargetDetail = linkEmailDto.TargetDetail;
							}
							else
							{
								// With no existing record, the incoming dto itself is saved.
								existingRecord = linkEmailDto;
							}

							var linkEmail = LinkEmail.FromDto(existingRecord);
							if (recordOperationMode == Core.Global.RecordOperationMode.New ||
								recordOperationMode == Core.Global.RecordOperationMode.Edit)
							{
								linkEmail.CreatedOn = DateTime.Now;
								// Both New and Edit go through Save and stamp
								// CreatedOn with local time, also when an existing record was
								// found.
								trans.Save(linkEmail);
							}
							else if (recordOperationMode == Core.Global.RecordOperationMode.Delete)
							{
								trans.Delete(linkEmail);
							}

							// Set for every non-null dto that raised no exception, including modes
							// that neither save nor delete.
							saved = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				// Any failure, including one from the nested lookups, is reported only as false.
				saved = false;
			}

			return saved;
		}

		/// <summary>
		/// Update Email Link/Unlink process for organization.
		/// </summary>
		/// <param name="organizationDto">The organization Dto.<see cref="OrganizationDto"/></param>
		public static void UpdateEmailLinkUnlinkForOrganization(OrganizationDto organizationDto)
		{
			LinkEmailDto linkEmailDto = new LinkEmailDto();
			linkEmailDto.TargetId = organizationDto.Id;
			linkEmailDto.TargetDetail = organizationDto.Name;
			// TargetType holds the full entity type name of the linked contact.
			linkEmailDto.TargetType = "Dorneno.Kcs.Organizations.Entities.Organization";
			linkEmailDto.TargetSource = organizationDto.ObjectSource;
			UpdateLinkEmailLinkUnlink(linkEmailDto, organizationDto.Id, organizationDto.EmailAddress);
		}

		/// <summary>
		/// Update Email Link/Unlink process for person.
		/// </summary>
		/// <param name="personDto">The person Dto.<see cref="PersonDto"/></param>
		public static void UpdateEmailLinkUnlinkForPerson(PersonDto personDto)
		{
			LinkEmailDto linkEmailDto = new LinkEmailDto();
			linkEmailDto.TargetId = personDto.Id;
			// Without a StringRepresentation the detail is built as "Surname, Initials", e.g.
			// "Smith, J.".
			linkEmailDto.TargetDetail = string.IsNullOrEmpty(personDto.StringRepresentation)
				? personDto.Details.FormalName.Surname + ", " + personDto.Details.AddressName.Initials
				: personDto.StringRepresentation;
			linkEmailDto.TargetType = "Dorneno.Kcs.Persons.Entities.Person";
			linkEmailDto.TargetSource = personDto.ObjectSource;
			UpdateLinkEmailLinkUnlink(linkEmailDto, personDto.Id, personDto.EmailAddress);
		}

		/// <summary>
		/// Update link/unlink process for link email entity.
		/// </summary>
		/// <param name="linkEmailDto">link email dto</param>
		/// <param name="targetId">target Id</param>
		/// <param name="emailAddress">emailAddress to be linked</param>
		private static void UpdateLinkEmailLinkUnlink(LinkEmailDto linkEmailDto, string targetId, string emailAddress)
		{
			// A contact without an email address loses its link; otherwise the link is created or
			// replaced with this address.
			if (string.IsNullOrEmpty(emailAddress))
			{
				DeleteEmailEntityLinked(targetId);
			}
			else
			{
				linkEmailDto.SourceId = emailAddress;
				SaveLinkEmail(linkEmailDto, Core.Global.RecordOperationMode.New);
			}
		}

		#endregion

		#endregion

		/// <inheritdoc />
		public void Dispose()
		{
		}
	}
}
