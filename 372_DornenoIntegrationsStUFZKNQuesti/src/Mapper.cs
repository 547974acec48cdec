using System;
using System.Collections.Generic;
using AutoMapper;

namespace Dorneno.Integrations.StUFZKN.QuestionHandlingService
{
    /// <summary>
    /// Takes the part's static CreateMap and Map calls, written for AutoMapper's old static API, and
    /// runs them on an AutoMapper 8 mapper built from every map registered so far.
    /// </summary>
    internal static class Mapper
    {
        private static readonly object Sync = new object();
        private static readonly List<Action<IMapperConfigurationExpression>> Maps = new List<Action<IMapperConfigurationExpression>>();
        private static IMapper instance;

        internal static bool AllowNullDestinationValues { get; set; }

        internal static void CreateMap<TSource, TDestination>()
        {
            lock (Sync)
            {
                Maps.Add(cfg => cfg.CreateMap<TSource, TDestination>());
                instance = null;
            }
        }

        internal static TDestination Map<TSource, TDestination>(TSource source)
        {
            IMapper mapper;
            lock (Sync)
            {
                if (instance == null)
                {
                    var maps = Maps.ToArray();
                    instance = new AutoMapper.MapperConfiguration(cfg =>
                    {
                        cfg.AllowNullDestinationValues = AllowNullDestinationValues;
                        foreach (var map in maps)
                        {
                            map(cfg);
                        }
                    }).CreateMapper();
                }

                mapper = instance;
            }

            return mapper.Map<TSource, TDestination>(source);
        }
    }
}
