/*
 * Checks which citizens hold a subscription by sending their BSNs, with the configured message
 * type and supplier codes, to an injected validation service and returning the subscriptions it
 * reports. A null input raises business error BE000004, and an empty input returns null without
 * calling the service.
 */
using Dorneno.BB.BerichtenEntity;
using Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.BB.ConfigurationSettings;
using Dorneno.BB.Services.Interfaces;
using Dorneno.BB.Exceptions;
using System.Collections;
#pragma warning disable

namespace Dorneno.BB.Services
{
  public class BBService : IBBService
  {
    private IBerichtenboxValidatieService berichtenboxValidatieService;
    private const string ERRORCODE = "BE100301";

    public BBService(IBerichtenboxValidatieService berichtenboxValidatieService)
    {
      this.berichtenboxValidatieService = berichtenboxValidatieService;
    }

    private static readonly ILog Logger =
    LogManager.GetLogger(typeof(BBService));

    public List<Abonnement> CheckCitizenSubscription(IEnumerable<BbCitizen> bbCitizens)
    {
      Logger.Debug("CheckCitizenSubscription: Start");

      if (bbCitizens == null)
      {
        throw new Exceptions.BusinessException("BE000004");
      }

      // The input is materialized once so that counting, checking and projecting do not enumerate
      // the caller's sequence repeatedly.
      var citizens = bbCitizens.ToList();

      Logger.DebugFormat("Total citizen(s) for subscription validation : {0}", citizens.Count);

      List<Abonnement> abonnements = null;
      if (citizens.Any())
      {
        // Citizens with a null, empty or whitespace BSN are dropped; if every one is dropped, the
        // request is still sent with an empty customer array.
        IEnumerable<string> agents = citizens.Where(x => !string.IsNullOrWhiteSpace(x.Bsn)).Select(x => x.Bsn);

        ValidateAbonnementenAanvraag abonnementenAanvraag = new ValidateAbonnementenAanvraag()
        {
          berichtTypeCode = Settings.BerichtTypeCode,
          berichtleverancierCode = Settings.BerichtleverancierCode,
          klanten = agents.Select(bsn => new Klant
          {
            Key = bsn,
            Rol = KlantRol.B
          }).ToArray()
        };


        abonnements = berichtenboxValidatieService.ValidateAbonnementen(abonnementenAanvraag).ToList();

        Logger.Debug("CheckCitizenSubscription: End");
      }

      return abonnements;
    }
  }
}
