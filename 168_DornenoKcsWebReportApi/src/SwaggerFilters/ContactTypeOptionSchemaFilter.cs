/*
 * Swagger schema filter that documents the contact type on the contact-history request as an
 * integer code. The static map pairs each name with a code from -1 to 20. Apply finds the property
 * under its PascalCase or camelCase name and passes it, with the map, to CommonHelper.
 * CommonHelper then sets the allowed codes, the description and the example.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Reports.Messages.ReportApi.Requests;
using Swashbuckle.Swagger;

namespace Dorneno.Kcs.Web.ReportApi.SwaggerFilters
{
    public class ContactTypeOptionSchemaFilter : ISchemaFilter
    {
        /// <summary>
        /// The values become the schema's allowed codes and the key/value pairs become description
        /// text, so adding an entry here changes both.
        /// </summary>
        private static readonly Dictionary<string, int> _map = new Dictionary<string, int>
        {
            { "Private",             -1 },
            { "None",                 0 },
            { "Phone",                1 },
            { "Email",                2 },
            { "Letter",               3 },
            { "Counter",              4 },
            { "SocialMedia",          5 },
            { "CallbackAttempt",      6 },
            { "Appointment",          7 },
            { "CallbackNote",         8 },
            { "VelviVia",         9 },
            { "InformationRequest",  10 },
            { "Voicemail",           11 },
            { "Chat",                12 },
            { "Facebook",            13 },
            { "Twitter",             14 },
            { "WhatsApp",            15 },
            { "Assignment",          16 },
            { "ReportImprovement",   17 },
            { "Visit",               18 },
            { "InformationResponse", 19 },
            { "Ticket",              20 },
        };

        public void Apply(Schema schema, SchemaRegistry schemaRegistry, Type type)
        {
            if (schema?.properties == null) return;

            // Only enforce on the exact type that uses ContactTypeOption
            if (type == typeof(GetContactHistoriesRequest))
            {
                var prop = schema.properties.TryGetValue("ContactTypeOption", out var p)
                         ? p
                         : (schema.properties.TryGetValue("contactTypeOption", out var p2) ? p2 : null);

                if (prop != null)
                {
                    // This produces text such as "Mapping: Private=-1, None=0, Phone=1, ...",
                    // followed by the example note. The example code 0 passed below is None in
                    // this map.
                    var description = "Contact type numeric code. Mapping: " + string.Join(", ", CommonHelper.GetPairs(_map)) + ". Example: 0 (None)";
                    CommonHelper.ConfigureSchema(prop, 0, _map, description);
                }
               
            }
        }
    }
}
