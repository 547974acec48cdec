using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The operations of the VelviVia entity service (209's WCF service) that the connectors'
    /// tests call, under the contract's own name, namespace and actions.
    /// </summary>
    [ServiceContract(Name = "IEntityService", Namespace = "www.dorneno.com/services")]
    public interface IVelviViaEntityService
    {
        [OperationContract(Action = "www.dorneno.com/services/IEntityService/Insert", ReplyAction = "www.dorneno.com/services/IEntityService/InsertResponse")]
        Entity Insert(Entity ent);

        [OperationContract(Action = "www.dorneno.com/services/IEntityService/LinkEntity", ReplyAction = "www.dorneno.com/services/IEntityService/LinkEntityResponse")]
        bool LinkEntity(Entity ent1, Entity ent2);

        [OperationContract(Action = "www.dorneno.com/services/IEntityService/GetLinkedEntities", ReplyAction = "www.dorneno.com/services/IEntityService/GetLinkedEntitiesResponse")]
        List<Entity> GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier);

        [OperationContract(Action = "www.dorneno.com/services/IEntityService/GetCollectionIdentifiers", ReplyAction = "www.dorneno.com/services/IEntityService/GetCollectionIdentifiersResponse")]
        System.Data.DataTable GetCollectionIdentifiers(string sEntityType);

        [OperationContract(Action = "www.dorneno.com/services/IEntityService/GetCitizensFromCollection", ReplyAction = "www.dorneno.com/services/IEntityService/GetCitizensFromCollectionResponse")]
        List<Citizen> GetCitizensFromCollection(string sCollectionIdentifier, Filter filter);

        [OperationContract(Action = "www.dorneno.com/services/IEntityService/GetCompanyNHRsFromCollection", ReplyAction = "www.dorneno.com/services/IEntityService/GetCompanyNHRsFromCollectionResponse")]
        List<CompanyNHR> GetCompanyNHRsFromCollection(string sCollectionIdentifier, Filter filter);

        [OperationContract(Action = "www.dorneno.com/services/IEntityService/GetCasesFromCollection", ReplyAction = "www.dorneno.com/services/IEntityService/GetCasesFromCollectionResponse")]
        List<Case> GetCasesFromCollection(string sCollectionIdentifier, Filter filter);
    }

    /// <summary>
    /// A small working replacement of the VelviVia entity service on 127.0.0.1 (WCF, basic HTTP
    /// binding, the only one Mono's WCF carries out), until 209's service runs: it keeps the
    /// entities it is given by collection, and their links, and answers the collection, link and
    /// collection-list queries from them, applying
    /// the filter's conditions (=, &lt;&gt;, Like with %, &lt;, &gt;, &lt;=, &gt;=; AND/OR left to right) and
    /// its record window.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public sealed class VelviViaEntityService : IVelviViaEntityService, IDisposable
    {
        readonly List<Entity> _entities = new List<Entity>();
        readonly List<Tuple<string, string>> _links = new List<Tuple<string, string>>();
        readonly ServiceHost _host;

        public string Url { get; }

        public VelviViaEntityService(int port)
        {
            Url = UrlOf(port);
            _host = new ServiceHost(this, new Uri(Url));
            _host.AddServiceEndpoint(typeof(IVelviViaEntityService), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, "");
            // Opened on a thread of its own: Mono's WCF leaves an ambient transaction on the thread
            // that opens a host, which the next database work of that thread would join.
            var open = new System.Threading.Thread(() => _host.Open());
            open.Start();
            open.Join();
        }

        public static string UrlOf(int port) => "http://127.0.0.1:" + port + "/VelviVia/EntityService.svc";

        /// <summary>A channel of the connectors' client (400) to this service.</summary>
        public IEntityServiceChannel Channel()
        {
            return new ChannelFactory<IEntityServiceChannel>(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(Url)).CreateChannel();
        }

        public Entity Insert(Entity ent)
        {
            lock (_entities)
            {
                if (string.IsNullOrEmpty(ent.Identifier))
                {
                    ent.Identifier = (_entities.Count + 1).ToString(CultureInfo.InvariantCulture);
                }
                ent.DornenoUniqueID = ent.CollectionIdentifier + "|" + ent.Identifier;
                ent.DateCreated = ent.LastModifiedDate = DateTime.Now;
                _entities.Add(ent);
                return ent;
            }
        }

        /// <summary>Links two kept entities, both ways.</summary>
        public bool LinkEntity(Entity ent1, Entity ent2)
        {
            lock (_entities)
            {
                _links.Add(Tuple.Create(ent1.CollectionIdentifier + "|" + ent1.Identifier, ent2.CollectionIdentifier + "|" + ent2.Identifier));
                return true;
            }
        }

        /// <summary>The kept entities of the type named (and collection, when given) linked to the entity.</summary>
        public List<Entity> GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier)
        {
            lock (_entities)
            {
                var key = entity.CollectionIdentifier + "|" + entity.Identifier;
                var linked = new HashSet<string>(_links.Where(l => l.Item1 == key).Select(l => l.Item2).Concat(_links.Where(l => l.Item2 == key).Select(l => l.Item1)));
                return _entities.Where(e => linked.Contains(e.CollectionIdentifier + "|" + e.Identifier)
                    && string.Equals(e.GetType().Name, sRelEntity, StringComparison.OrdinalIgnoreCase)
                    && (string.IsNullOrEmpty(sCollectionIdentifier) || string.Equals(e.CollectionIdentifier, sCollectionIdentifier, StringComparison.OrdinalIgnoreCase))).ToList();
            }
        }

        /// <summary>The collections that hold kept entities of the type named (first column).</summary>
        public System.Data.DataTable GetCollectionIdentifiers(string sEntityType)
        {
            var table = new System.Data.DataTable("Collections");
            table.Columns.Add("CollectionIdentifier", typeof(string));
            lock (_entities)
            {
                foreach (var collection in _entities.Where(e => string.Equals(e.GetType().Name, sEntityType, StringComparison.OrdinalIgnoreCase)).Select(e => e.CollectionIdentifier).Distinct())
                {
                    table.Rows.Add(collection);
                }
            }
            return table;
        }

        public List<Citizen> GetCitizensFromCollection(string sCollectionIdentifier, Filter filter) => Find<Citizen>(sCollectionIdentifier, filter);

        public List<CompanyNHR> GetCompanyNHRsFromCollection(string sCollectionIdentifier, Filter filter) => Find<CompanyNHR>(sCollectionIdentifier, filter);

        public List<Case> GetCasesFromCollection(string sCollectionIdentifier, Filter filter) => Find<Case>(sCollectionIdentifier, filter);

        List<T> Find<T>(string collection, Filter filter) where T : Entity
        {
            List<T> found;
            lock (_entities)
            {
                found = _entities.OfType<T>().Where(e => string.Equals(e.CollectionIdentifier, collection, StringComparison.OrdinalIgnoreCase) && Matches(e, filter)).ToList();
            }
            if (filter != null && filter.EndRecord > 0)
            {
                found = found.Skip(filter.StartRecord).Take(filter.EndRecord - filter.StartRecord).ToList();
            }
            return found;
        }

        static bool Matches(Entity entity, Filter filter)
        {
            var conditions = (filter?.FilterConditions ?? new List<object>()).OfType<FilterCondition>().ToList();
            bool result = true;
            string join = "AND";
            foreach (var condition in conditions)
            {
                bool match = Matches(entity, condition);
                result = join.Equals("OR", StringComparison.OrdinalIgnoreCase) ? result || match : result && match;
                join = string.IsNullOrEmpty(condition.NextOperator) ? "AND" : condition.NextOperator.Trim();
            }
            return result;
        }

        static bool Matches(Entity entity, FilterCondition condition)
        {
            var property = entity.GetType().GetProperty(condition.PropertyName ?? "", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null)
            {
                return false;
            }
            object value = property.GetValue(entity);
            string text = value is DateTime date ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            string wanted = condition.PropertyValue ?? "";
            switch ((condition.Operator ?? "=").Trim().ToUpperInvariant())
            {
                case "LIKE":
                    return Regex.IsMatch(text, "^" + Regex.Escape(wanted).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase);
                case "<>":
                case "!=":
                    return !string.Equals(text, wanted, StringComparison.OrdinalIgnoreCase);
                case "<":
                    return Compare(text, wanted) < 0;
                case ">":
                    return Compare(text, wanted) > 0;
                case "<=":
                    return Compare(text, wanted) <= 0;
                case ">=":
                    return Compare(text, wanted) >= 0;
                default:
                    return string.Equals(text, wanted, StringComparison.OrdinalIgnoreCase);
            }
        }

        static int Compare(string a, string b)
        {
            if (decimal.TryParse(a, NumberStyles.Any, CultureInfo.InvariantCulture, out var x) && decimal.TryParse(b, NumberStyles.Any, CultureInfo.InvariantCulture, out var y))
            {
                return x.CompareTo(y);
            }
            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public void Dispose()
        {
            try { _host.Close(); } catch (CommunicationException) { _host.Abort(); }
        }
    }
}
