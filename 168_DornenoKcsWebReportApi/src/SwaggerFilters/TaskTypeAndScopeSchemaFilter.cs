/*
 * Swagger schema filter for the task request that documents two integer code properties, task type
 * and task scope, each with its own name-to-code map. Each property is looked up under its
 * PascalCase name, then its camelCase name. Each is configured on its own, so if one is missing
 * the other is still set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Reports.Messages.ReportApi.Requests;
using Swashbuckle.Swagger;

namespace Dorneno.Kcs.Web.ReportApi.SwaggerFilters
{
    public class TaskTypeAndScopeSchemaFilter : ISchemaFilter
    {
        private static readonly Dictionary<string, int> _taskTypeMap = new Dictionary<string, int>
        {
            { "None",               0 },
            { "CallbackNote",       1 },
            { "Appointment",        2 },
            { "Assignment",         3 },
            { "ReportImprovement",  4 },
            { "InformationRequest", 5 },
        };     

        private static readonly Dictionary<string, int> _taskScopeMap = new Dictionary<string, int>
        {
            { "Created", 0 },
            { "Handled", 1 },
            { "Both",    2 },
        };

        public void Apply(Schema schema, SchemaRegistry schemaRegistry, Type type)
        {
            if (schema?.properties == null)
                return;

            // Enforce via Type for GetTasksRequest
            if (type == typeof(GetTasksRequest))
            {
                var taskTypeProp  = schema.properties.TryGetValue("TaskType",  out var t)  ? t  : (schema.properties.TryGetValue("taskType",  out var t2) ? t2 : null);
                if (taskTypeProp != null)
                {                 
                    // This produces "Mapping: None=0, CallbackNote=1, ..., InformationRequest=5".
                    // These codes differ from the contact type codes: here Appointment is 2, while
                    // in the contact type map it is 7.
                    var description = "Task type code. Mapping: " + string.Join(", ", CommonHelper.GetPairs(_taskTypeMap)) + ". Example: 0 (None)";
                    CommonHelper.ConfigureSchema(taskTypeProp, 0, _taskTypeMap, description);
                }

                var scopeProp     = schema.properties.TryGetValue("TaskScope", out var s)  ? s  : (schema.properties.TryGetValue("taskScope", out var s2) ? s2 : null);

                if (scopeProp != null) {
                    var description = "Task scope selection. Mapping: " + string.Join(", ", CommonHelper.GetPairs(_taskScopeMap)) + ". Example: 2 (Both)";
                    // The example 2 is Both, and the scope schema allows only 0, 1 and 2.
                    CommonHelper.ConfigureSchema(scopeProp, 2, _taskScopeMap, description);
                }
            }          
        }
    }
}
