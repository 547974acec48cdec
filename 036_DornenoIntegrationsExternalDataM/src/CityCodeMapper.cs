/*
 * Looks up a place name by its code in a semicolon-separated table embedded in the assembly. The
 * table is loaded into a static dictionary on the first call that finds it empty. The load runs
 * under a lock that also covers every later lookup, so concurrent callers share one load. An
 * unknown code yields an empty string instead of an exception.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Dorneno.Integrations.ExternalData.Mappers.Key2GBAV
{
    public static class CityCodeMapper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CityCodeMapper));
        /// <summary>
        /// Keyed by the sixth field of each line (the code) and valued by the fifth (the name),
        /// both with special characters stripped; it is read and written only while CityCodeLock is
        /// held.
        /// </summary>
        private static readonly Dictionary<string, string> CityCodeDictionary = new Dictionary<string, string>();
        private static readonly object CityCodeLock = new object();
        public static string GetCityName(string cityCode)
        {
            Logger.DebugFormat("Finding city name from code[{0}]...", cityCode);
            var cityName = string.Empty;

            // Drops a single leading zero so padded codes match the table, e.g. "0363" becomes
            // "363" but "00363" only becomes "0363"; the code must be non-empty, because
            // Substring(0, 1) throws on an empty string.
            if (cityCode.Substring(0, 1) == "0")
            {
                cityCode = cityCode.Substring(1);
            }

            lock (CityCodeLock)
            {
                // If the resource is missing, the dictionary stays empty, so the next call tries
                // the load again.
                if (CityCodeDictionary.Count == 0)
                {
                    Logger.DebugFormat("Loading city code dictionary...");
                    var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream($"{nameof(Dorneno)}.{nameof(Integrations)}.{nameof(ExternalData)}.{nameof(Mappers)}.{nameof(Key2GBAV)}.CityNameCodes.csv");
                    if (stream != null)
                    {
                        Logger.DebugFormat("Successfully loaded 'CityNameCodes.csv'.");
                        using (var reader = new StreamReader(stream))
                        {
                            while (reader.ReadLine() is { } line)
                            {
                                // Each line needs at least six fields; when a code repeats, the
                                // name from its first line is kept.
                                var splits = line.Split(';');
                                var code = RemoveSpecialCharacters(splits[5].Trim());
                                var name = RemoveSpecialCharacters(splits[4].Trim());
                                if (!CityCodeDictionary.ContainsKey(code))
                                {
                                    CityCodeDictionary.Add(code, name);
                                }
                            }
                        }
                        stream.Close();
                        stream.Dispose();
                    }
                    else
                    {
                        Logger.ErrorFormat("Falied to load 'CityNameCodes.csv'.");
                    }
                }

                if (CityCodeDictionary.ContainsKey(cityCode))
                {
                    cityName = CityCodeDictionary[cityCode];
                    Logger.DebugFormat("CityName[{0}] found for code[{1}]...", cityName, cityCode);
                }
                else
                {
                    Logger.DebugFormat("No CityName found for code[{0}]...", cityCode);
                }
            }

            return cityName;
        }
        private static string RemoveSpecialCharacters(string str)
        {
            // The incoming code is not passed through this, so it only matches table codes that
            // had none of these characters.
            return Regex.Replace(str, @"[\\\/:\*\?""'<>|]+", string.Empty, RegexOptions.Compiled);
        }
    }
}
