/*
 * Declares the blocking calls used against the catalog web service; StartSession and
 * ActivateSession return a SessionTO, and every other call takes a session id as its first
 * argument.
 */
using Dorneno.Kcs.SupportClasses.Jaldetro.OpusWebService;
using System;

namespace Dorneno.Kcs.SupportClasses.Jaldetro
{
	public interface IKcsOpusWebServiceSoapClient
	{
		SessionTO StartSession(string username, string password, Guid applicationId);
		EntityTO GetEntity(Guid sessionId, Guid entityId);
		EntityTypeTO[] GetEntityTypes(Guid sessionId);
		MainPropertyCategoryTO[] GetMainPropertyCategories(Guid sessionId);
		PropertyTO[] GetProperties(Guid sessionId, Guid entityTypeId);
		PropertyValueTO GetPropertyValue(Guid sessionId, Guid entityId, Guid propertyId);
		SessionTO ActivateSession(Guid sessionId, string username, string password);
		SearchResultTO[] ExecuteSearchCommand(Guid sessionId, SearchCommandTO command);

		/// <summary>
		/// The interface does not extend IDisposable, so code holding only this type must call
		/// Dispose explicitly instead of using a using statement.
		/// </summary>
		void Dispose();
	}
}
