/*
 * Registers Rebus type-based routes in bulk: each method scans an assembly's types by reflection
 * and maps every match to one destination address. The single-assembly MapTypeOf overload scans
 * the assembly that defines TMessage, while MapWithRoute selects types by their RouteAttribute
 * policy. Each method returns the same builder so calls can be chained.
 */
using Rebus.Routing.TypeBased;
using System;
using System.Linq;
using System.Reflection;

namespace Dorneno.Integrations.Messaging;

public static class CustomizedTypeBasedRouterConfigurationExtensions
{
    public static TypeBasedRouterConfigurationExtensions.TypeBasedRouterConfigurationBuilder MapTypeOf<TMessage>(this TypeBasedRouterConfigurationExtensions.TypeBasedRouterConfigurationBuilder builder,
         string destinationAddress)
        => builder.MapTypeOf<TMessage>(typeof(TMessage).Assembly, destinationAddress);

    public static TypeBasedRouterConfigurationExtensions.TypeBasedRouterConfigurationBuilder MapTypeOf<TMessage>(this TypeBasedRouterConfigurationExtensions.TypeBasedRouterConfigurationBuilder builder,
        Assembly assembly,
        string destinationAddress)
    {
        Type baseType = typeof(TMessage);

        // IsAssignableFrom does not filter kinds, so TMessage itself and any abstract or interface
        // types assignable to it are mapped too.
        assembly.GetTypes()
            .Where(t => baseType.IsAssignableFrom(t))
            .ToList()
            .ForEach(t => builder.Map(t, destinationAddress));

        return builder;
    }

    public static TypeBasedRouterConfigurationExtensions.TypeBasedRouterConfigurationBuilder MapWithRoute(this TypeBasedRouterConfigurationExtensions.TypeBasedRouterConfigurationBuilder builder,
        Assembly assembly,
        string routePolicy,
        string destinationAddress)
    {
        assembly.GetTypes()
            .Where(t => t.GetTypeInfo().GetCustomAttributes<RouteAttribute>().Any(a => a.Policy.Equals(routePolicy, StringComparison.InvariantCultureIgnoreCase)))
            .ToList()
            .ForEach(messageType => builder.Map(messageType, destinationAddress));

        return builder;
    }
}
