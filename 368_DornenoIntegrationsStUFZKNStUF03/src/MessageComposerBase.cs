/*
 * Builds ZAKkennisgeving case messages from a CaseDto for derived composers. GetCase converts the
 * case and then runs it through a fixed sequence of converter calls: case type, kenmerk, result,
 * sub and related cases, BAG objects, main case and customers. Its last step clears the
 * correspondence addresses of the people and units linked in four role lists. GetDeleteCase skips
 * all converters and builds a bare message holding only the processing kind, the two keys and the
 * identification.
 */
using log4net;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DI.StUFZKN.Repository;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.Base.Dtos;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
	public class MessageComposerBase : ComposerBase 
    {
        private static ILog logger = LogManager.GetLogger(typeof(MessageComposerBase));

        /// <summary>
        /// T is used only to pick the BAGConverter.SetBAGObject variant; useMarkAsCaseId and
        /// verwerkingssoort are passed on to the converters that take them, so the whole message
        /// tree shares one processing kind.
        /// </summary>
        protected ZAKkennisgeving GetCase<T>(CaseDto _case, bool useMarkAsCaseId, Verwerkingssoort? verwerkingssoort)
            where T : class
        {
            ZAKkennisgeving stufObject = CaseConverter.ConvertToStUFCase<ZAKkennisgeving>(_case, useMarkAsCaseId);

            // When no processing kind is given, the object keeps whatever ConvertToStUFCase set,
            // and the Specified flag is left unchanged.
            if (verwerkingssoort.HasValue)
            {
                stufObject.verwerkingssoort = verwerkingssoort.Value;
                // XmlSerializer writes an optional value-type member only when its matching
                // Specified flag is true, so without this the processing kind would be left out of
                // the XML.
                stufObject.verwerkingssoortSpecified = true;
            }

            CaseConverter.SetCaseType(stufObject as ZAKbasis, _case, verwerkingssoort);
            CaseConverter.SetKenmerk(stufObject as ZAKbasis, _case);
            CaseConverter.SetResult(stufObject as ZAKbasis, _case);

            // Sub cases are added only when the flag is set and the list has at least one entry.
            if (_case.HasSubCase && _case.SubCases.Any())
            {
                CaseConverter.SetSubCase(_case.SubCases, stufObject as ZAKbasis, verwerkingssoort, useMarkAsCaseId);
            }

            // A null or empty RelatedCases list skips this step.
            if (_case.RelatedCases != null && _case.RelatedCases.Any())
            {
                CaseConverter.SetRelatedCase(_case.RelatedCases, stufObject as ZAKbasis, verwerkingssoort, useMarkAsCaseId);
            }

            BAGConverter.SetBAGObject<T>(_case, stufObject as ZAKbasis, verwerkingssoort);

            // Only a case marked as a sub case gets a reference to its main case.
            if (_case.IsSubCase)
            {
                CaseConverter.SetMainCase(stufObject as ZAKbasis, _case, useMarkAsCaseId);
            }
            
            // The false argument is passed as is; its meaning lies in CustomerConverter.
            CustomerConverter.SetCustomers(stufObject as ZAKbasis, _case, verwerkingssoort, false);
            
            // This runs after every converter call, so it also clears addresses on relations that
            // SetCustomers or earlier steps attached.
            RemoveCorrespondentieAdres(stufObject);

            return stufObject;
        }

        /// <summary>
        /// Works the same way on each of the four role lists. It flattens each relation's
        /// gerelateerde.Items, keeps the natural-person, non-natural-person and establishment
        /// entries, and sets their subcorrespondentieAdres to null. Items of any other type are
        /// left untouched.
        /// </summary>
        private void RemoveCorrespondentieAdres(ZAKkennisgeving stufObject)
        {
            // A null or empty role list is skipped, so a case without initiators goes on to the
            // next role.
            if (stufObject.heeftAlsInitiator != null && stufObject.heeftAlsInitiator.Any())
            {
                // Remove the correspondentieAdres if it is a natural person
                stufObject.heeftAlsInitiator.SelectMany(x => x.gerelateerde.Items.OfType<NPSNININGbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);

                // Remove the correspondentieAdres if it is a non natural person
                stufObject.heeftAlsInitiator.SelectMany(x => x.gerelateerde.Items.OfType<NNPINNbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);

                // Remove the correspondentieAdres if it is an organisational unit
                stufObject.heeftAlsInitiator.SelectMany(x => x.gerelateerde.Items.OfType<VESbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);
            }

            // Same clearing for the belanghebbende relations.
            if (stufObject.heeftAlsBelanghebbende != null && stufObject.heeftAlsBelanghebbende.Any())
            {
                // Remove the correspondentieAdres if it is a natural person
                stufObject.heeftAlsBelanghebbende.SelectMany(x => x.gerelateerde.Items.OfType<NPSNININGbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);

                // Remove the correspondentieAdres if it is a non natural person
                stufObject.heeftAlsBelanghebbende.SelectMany(x => x.gerelateerde.Items.OfType<NNPINNbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);

                // Remove the correspondentieAdres if it is an organisational unit
                stufObject.heeftAlsBelanghebbende.SelectMany(x => x.gerelateerde.Items.OfType<VESbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);
            }

            // Same clearing for the gemachtigde relations.
            if (stufObject.heeftAlsGemachtigde != null && stufObject.heeftAlsGemachtigde.Any())
            {
                // Remove the correspondentieAdres if it is a natural person
                stufObject.heeftAlsGemachtigde.SelectMany(x => x.gerelateerde.Items.OfType<NPSNININGbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);

                // Remove the correspondentieAdres if it is a non natural person
                stufObject.heeftAlsGemachtigde.SelectMany(x => x.gerelateerde.Items.OfType<NNPINNbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);

                // Remove the correspondentieAdres if it is an organisational unit
                stufObject.heeftAlsGemachtigde.SelectMany(x => x.gerelateerde.Items.OfType<VESbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);
            }

            // Same clearing for the other-involved relations.
            if (stufObject.heeftAlsOverigBetrokkene != null && stufObject.heeftAlsOverigBetrokkene.Any())
            {
                // Remove the correspondentieAdres if it is a natural person
                stufObject.heeftAlsOverigBetrokkene.SelectMany(x => x.gerelateerde.Items.OfType<NPSNININGbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);

                // Remove the correspondentieAdres if it is a non natural person
                stufObject.heeftAlsOverigBetrokkene.SelectMany(x => x.gerelateerde.Items.OfType<NNPINNbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);

                // Remove the correspondentieAdres if it is an organisational unit
                stufObject.heeftAlsOverigBetrokkene.SelectMany(x => x.gerelateerde.Items.OfType<VESbasis>()).ToList().FindAll(y => y != null)
                    .ForEach(p => p.subcorrespondentieAdres = null);
            }
        }

		/// <summary>
		/// Builds a delete message with processing kind V. No converters run, so only the keys and
		/// the identification are filled in.
		/// </summary>
		protected ZAKkennisgeving GetDeleteCase(CaseDto Case, bool UseMarkAsCaseId)
		{
			// sleutelVerzendend takes the case's ItemKey, and sleutelOntvangend takes the case's
			// Sleutelverzendend value.
			ZAKkennisgeving request = new ZAKkennisgeving
			{
				verwerkingssoort = Verwerkingssoort.V,
				verwerkingssoortSpecified = true,
				sleutelVerzendend = Case.ItemKey,
				sleutelOntvangend = Case.Sleutelverzendend,
				identificatie = new ZaakIdentificatiee()
			};

			// With UseMarkAsCaseId true the identification is Case.UniqueId. With it false, it is
			// Case.ExternalId.
			request.identificatie.Value = UseMarkAsCaseId ? Case.UniqueId : Case.ExternalId;

			return request;
		}
    }
}
