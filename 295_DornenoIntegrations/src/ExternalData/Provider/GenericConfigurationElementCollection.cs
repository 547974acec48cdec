/*
 * A generic configuration element collection that creates T elements when the configuration is
 * parsed. It exposes the loaded elements as IEnumerable<T>, which lets callers use LINQ on them,
 * as DataProviderFactory does with Any and FirstOrDefault.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// Keeps its own list of created elements; the collection's current elements are enumerated and searched as typed T.
    /// </summary>
    public class GenericConfigurationElementCollection<T> : ConfigurationElementCollection, IEnumerable<T>
        where T : ConfigurationElement, new()
    {
        /// <summary>
        /// Returning false lets elements be added to or changed in the collection after it is
        /// loaded.
        /// </summary>
        public override bool IsReadOnly()
        {
            return false;
        }

        List<T> elements = new List<T>();

        /// <summary>
        /// Hides the base non-generic enumerator. It reads the elements by index through BaseGet,
        /// in the order they appear in the configuration.
        /// </summary>
        public new IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return (T)this.BaseGet(i);
            }
        }

        /// <summary>
        /// Returns the first element for which match is true, or null if none is.
        /// </summary>
        public T Find(Predicate<T> match)
        {
            foreach (T element in this)
            {
                if (match(element))
                {
                    return element;
                }
            }
            return default(T);
        }

        protected override ConfigurationElement CreateNewElement()
        {
            // Each element the configuration system creates is also recorded in elements, because
            // GetElementKey looks it up there.
            T newElement = new T();
            this.elements.Add(newElement);
            return newElement;
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // The key is the matching element object from the list, not any of its attribute
            // values.
            return this.elements.Find(e => e.Equals(element));
        }
    }
}
