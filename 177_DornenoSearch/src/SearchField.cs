/*
 * Carries one named value with a store flag and an application field type.
 */
using System;

namespace Dorneno.Search
{
    internal class SearchField
    {
        internal String Name { get; set; }
        internal Object Value { get; set; }
        internal Boolean Store { get; set; }
        internal Dorneno.DornenoApp.App.FieldType ItemFieldType { get; set; }
    }
}
