using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dorneno.Kcs.SupportClasses.Eduarte.Deelnemers;
using Dorneno.Kcs.SupportClasses.Eduarte.SetPresentie;
using verwerkingsstatus = Dorneno.Kcs.SupportClasses.Eduarte.SetPresentie.verwerkingsstatus;
using Dorneno.Kcs.SupportClasses.Eduarte.Verbintenissen;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// A stand-in for Eduarte's web services on this machine: the students, their enrolments and related
    /// persons that it is given, and the absences registered with it.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public sealed class EduarteStandIn : IVerbintenissen, IDeelnemers, ISetPresentie
    {
        public const string ApiKey = "eduarte-test-key";
        public ConcurrentDictionary<int, List<verbintenis>> Enrolments { get; } = new ConcurrentDictionary<int, List<verbintenis>>();
        public ConcurrentDictionary<int, List<bpv>> Internships { get; } = new ConcurrentDictionary<int, List<bpv>>();
        public ConcurrentDictionary<int, List<Persoon>> Relatives { get; } = new ConcurrentDictionary<int, List<Persoon>>();
        public ConcurrentBag<waarneming> Observations { get; } = new ConcurrentBag<waarneming>();

        public verbintenis[] getInschrijvingenVanDeelnemer(string apiKey, int deelnemernummer) => Check(apiKey, Enrolments, deelnemernummer);

        public bpv[] getBPVsVanDeelnemer(string apiKey, int deelnemernummer, string peildatum, int aantal) => Check(apiKey, Internships, deelnemernummer);

        public Persoon[] getRelaties(string apiKey, int deelnemernummer) => Check(apiKey, Relatives, deelnemernummer);

        public ConcurrentDictionary<long, Deelnemer> Students { get; } = new ConcurrentDictionary<long, Deelnemer>();

        public Deelnemer getDeelnemer(string apiKey, int deelnemernummer) => Check(apiKey, Students.Values.Where(s => s.deelnemernummer == deelnemernummer)).FirstOrDefault();

        /// <summary>The students whose surname holds the name (any case); aantal 0 is all of them.</summary>
        public Deelnemer[] zoekDeelnemersOpNaam(string apiKey, string naam, int aantal)
        {
            var found = Check(apiKey, Students.Values.Where(s => (s.achternaam ?? "").IndexOf(naam ?? "", StringComparison.OrdinalIgnoreCase) >= 0));
            return (aantal > 0 ? found.Take(aantal) : found).ToArray();
        }

        public contactgegevensresultaat updateContactgegevens(string apiKey, long deelnemernummer, contactgegeven contactgegeven) => null;

        public verwerkingsresultaat registreerOfUpdateWaarneming(string apiKey, waarneming waarneming)
        {
            if (apiKey != ApiKey || waarneming == null || waarneming.deelnemerNummer <= 0)
            {
                return new verwerkingsresultaat { status = verwerkingsstatus.fout };
            }
            Observations.Add(waarneming);
            return new verwerkingsresultaat { status = verwerkingsstatus.ok };
        }

        static T[] Check<T>(string apiKey, ConcurrentDictionary<int, List<T>> store, int student)
        {
            return Check(apiKey, store.TryGetValue(student, out var items) ? items : new List<T>()).ToArray();
        }

        static IEnumerable<T> Check<T>(string apiKey, IEnumerable<T> found)
        {
            if (apiKey != ApiKey)
            {
                throw new FaultException("Unknown API key");
            }
            return found;
        }
    }
}
