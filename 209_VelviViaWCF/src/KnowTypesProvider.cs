using System;
using System.Collections.Generic;
using System.Reflection;

namespace VelviVia.WCF
{
	/// <summary>
	/// Responsible for identifying the known types of contract.
	/// </summary>
	internal static class KnowTypesProvider
	{
		#region Methods

		/// <summary>
		/// Identifies the known types of destiny service.
		/// </summary>
		/// <param name="provider">Information use to accomplish this task.</param>
		/// <returns>Types that should be considered as know types.</returns>
		public static IEnumerable<Type> GetKnownTypes(ICustomAttributeProvider provider)
		{
			// These are types the serializer may meet where the contract declares only a base type
			// or object. An entity missing here fails to serialize or deserialize at runtime. A
			// new list is built on each call.
			return new List<Type> ()
			{
				typeof(VelviVia.Entities.Case),
				typeof(VelviVia.Entities.CaseType),
				typeof(VelviVia.Entities.Company),
				typeof(VelviVia.Entities.Document),
				typeof(VelviVia.Entities.File),
				typeof(VelviVia.Entities.FileVersion),
				typeof(VelviVia.Entities.Folder),
				typeof(VelviVia.Entities.Person),
				typeof(VelviVia.Entities.Government.CompanyNHR),
				typeof(VelviVia.Entities.Government.Citizen),
				typeof(VelviVia.Filters.FilterCondition),
				typeof(VelviVia.Filters.FilterConditionSQL),
				typeof(VelviVia.Entities.MailingCode),
				typeof(VelviVia.Entities.Meeting),
				typeof(VelviVia.Entities.Topic),
				typeof(VelviVia.Entities.Task),
				typeof(VelviVia.Entities.CaseDocument),
				typeof(VelviVia.Entities.Government.BAGObject),
				typeof(VelviVia.Entities.CaseDecision),
				typeof(VelviVia.Entities.CaseMetaData.CaseDecisionMetaData),
				typeof(VelviVia.Entities.CaseMetaData.CaseDocumentMetaData)
			};
		}

		#endregion

	}
}
