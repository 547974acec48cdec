/*
 * Tags a class with one or more routing policy names that MapWithRoute matches on; the constructor
 * rejects null, empty or whitespace policies.
 */
using System;

namespace Dorneno.Integrations.Messaging;

[AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
public sealed class RouteAttribute : Attribute
{
    public RouteAttribute(string policy)
    {
        if (string.IsNullOrWhiteSpace(policy)) throw new ArgumentNullException(nameof(policy));

        Policy = policy;
    }

    public string Policy { get; }
}
