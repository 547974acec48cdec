/*
 * Swashbuckle schema filter that marks StartDate and EndDate as date strings on the
 * contact-history and task request schemas, each with a description and a sample value. Any other
 * type, or a schema without properties, is returned untouched.
 */
using System;
using Dorneno.Kcs.Reports.Messages.ReportApi.Requests;
using Swashbuckle.Swagger;

public class DateFormatSchemaFilter : ISchemaFilter
{
    public void Apply(Schema schema, SchemaRegistry schemaRegistry, Type type)
    {
        if (schema?.properties == null) return;

        if (type == typeof(GetContactHistoriesRequest))
        {
            ApplyTo(schema, "StartDate", "Start of the range. Example: 2025-01-31", "2025-01-31");
            ApplyTo(schema, "EndDate", "End of the range.Example: 2025-01-31", "2025-01-31");
            return;
        }

        if (type == typeof(GetTasksRequest))
        {
            ApplyTo(schema, "StartDate", "Start of the range. Example: 2025-01-31", "2025-01-31");
            ApplyTo(schema, "EndDate", "End of the range.Example: 2025-01-31", "2025-01-31");
            return;
        }
    }

    private static void ApplyTo(Schema schema, string name, string description, string example)
    {
        Schema prop;
        // The exact name is tried first, then the name with its first letter lowercased, so
        // "StartDate" also matches "startDate". If neither is found, the schema stays as it was.
        if (schema.properties.TryGetValue(name, out prop)
            || schema.properties.TryGetValue(char.ToLowerInvariant(name[0]) + name.Substring(1), out prop))
        {
            prop.type = "string";
            prop.format = "date";
            prop.description = description;
            prop.example = example;
        }
    }
}
