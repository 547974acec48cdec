using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Dorneno.Kcs.Core.Dtos
{
    public static class ExtensionMethods
    {
        const string StringRepresentationProperty = "StringRepresentation";

        /// <summary>
        /// Cuts a result list into the chunks that the handlers send one response each for.
        /// </summary>
        public static List<List<T>> Split<T>(this List<T> list, int size)
        {
            var chunks = new List<List<T>>();
            if (size <= 0)
            {
                size = int.MaxValue;
            }
            for (int i = 0; i < list.Count; i += size)
            {
                chunks.Add(list.GetRange(i, Math.Min(size, list.Count - i)));
            }
            return chunks;
        }

        /// <summary>
        /// A deep copy of a DTO (through its JSON form), so that changing the copy leaves a cached original as it was.
        /// </summary>
        public static T Clone<T>(this T source)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(source));
        }

        /// <summary>
        /// This function  sets the Dtostring property of the dto to the value of the grammar after parsing
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="grammar"></param>
        /// <param name="stringRepresentationProperty"></param>
        public static void SetStringRepresentationValue(this object obj, string grammar, string stringRepresentationProperty)
        {
            SetStringRepresentation(obj, grammar, stringRepresentationProperty);
        }

        /// <summary>
        /// This function    sets the Dtostring property of the dto to the value of the grammar after parsing
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="grammar"></param>
        public static void SetStringRepresentationValue(this BaseDto obj, string grammar)
        {
            SetStringRepresentation(obj, grammar, StringRepresentationProperty);
        }

        private static void SetStringRepresentation(object obj, string grammar, string stringRepresentationProperty)
        {
            List<string> placeholders = GetPlaceholders(grammar);
            foreach (var placeholder in placeholders)
            {
                string placeholderValue = GetPlaceholderValue(obj, placeholder);

                if (String.IsNullOrEmpty(placeholderValue))
                {
                    placeholderValue = String.Empty;
                }

                // Replace swaps every occurrence, so a placeholder repeated in the grammar is
                // resolved each time it appears but gives the same text.
                grammar = grammar.Replace(placeholder, placeholderValue);
            }

            // The filled grammar is written through ReflectionHelper to the named member,
            // "StringRepresentation" by default.
            ReflectionHelper.SetValueByPropertyName(stringRepresentationProperty, obj, grammar);
        }

        /// <summary>
        /// This function returns the list of placeholders in grammar string.
        /// </summary>
        /// <param name="grammar"></param>
        /// <returns></returns>
        private static List<string> GetPlaceholders(string grammar)
        {
            List<string> placeholders = new List<string>();

            bool isPlaceholderStarted = false;

            string placeholder = string.Empty;

            // A '{' inside an open placeholder is appended and starts nothing new; a '}' with no
            // '{' before it still adds "}" as a placeholder; an unclosed '{' at the end is
            // dropped.
            for (int i = 0; i < grammar.Length; i++)
            {
                if (grammar[i] == '{')
                {
                    isPlaceholderStarted = true;
                    placeholder += grammar[i].ToString();
                }
                else
                {
                    if (grammar[i] == '}')
                    {
                        placeholder += grammar[i].ToString();
                        isPlaceholderStarted = false;
                        placeholders.Add(placeholder);
                        placeholder = string.Empty;
                    }
                    else
                    {
                        if (isPlaceholderStarted)
                        {
                            placeholder += grammar[i].ToString();
                        }
                    }
                }
            }
            return placeholders;
        }


        /// <summary>
        /// Returns replacement for property.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private static string GetPlaceholderValue(object obj, string propertyName)
        {
            // Strips the braces, so "{Header.FileName}" becomes the path "Header.FileName", walked
            // one segment at a time.
            propertyName = propertyName.TrimStart(new char[] { '{' }).TrimEnd(new char[] { '}' });

            string[] relatedPropertyPath = propertyName.Split(new char[] { '.' });

            object placeHolderValue = obj;

            // Any failure while walking the path, such as a bad index or a non-list field, falls
            // back to obj itself, so the placeholder renders as obj.ToString().
            try
            {
                foreach (var property in relatedPropertyPath)
                {
                    placeHolderValue = GetPropertyValue(placeHolderValue, property);
                }
            }
            catch
            {
                placeHolderValue = obj;
            }

            // A null anywhere along the path ends as an empty string rather than a
            // NullReferenceException on ToString.
            if (placeHolderValue == null)
            {
                placeHolderValue = String.Empty;
            }

            return placeHolderValue.ToString();
        }

        /// <summary>
        /// Returns the property value.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        private static object GetPropertyValue(object obj, string property)
        {
            FieldInfo fieldInfo = null;
            PropertyInfo propertyInfo = null;
            object propertyValue = null;

            int index = -1;

            // "Items[2]" splits into "Items" and "2]"; only a single bracket pair is read as an
            // index.
            string[] fieldData = property.Split(new char[] { '[' });
            
            if (fieldData.Length == 2)
            {
               // A non-numeric index throws FormatException here, which the caller catches.
               index = Convert.ToInt32(fieldData[1].TrimEnd(new char[]{']'}), CultureInfo.InvariantCulture);
            }

            if (obj != null)
            {
                // A public instance field of the name is read, else a public property of the name
                // (most DTOs expose public fields, the report API's DTOs properties).
                fieldInfo = obj.GetType().GetField(fieldData[0]);
                propertyInfo = fieldInfo == null ? obj.GetType().GetProperty(fieldData[0]) : null;
            }

            if (fieldInfo != null || propertyInfo != null)
            {
                object value = fieldInfo != null ? fieldInfo.GetValue(obj) : propertyInfo.GetValue(obj, null);
                if (index == -1)
                {
                    propertyValue = value;
                }
                else
                {
                    var list = (System.Collections.IList)value;
                    // An index past the end yields an empty string, not null; a negative index
                    // fails and falls back through the caller.
                    if (list != null && index < list.Count)
                    {
                        propertyValue = list[index];
                    }
                    else
                    {
                        propertyValue = String.Empty;
                    }
                }
            }

            return propertyValue;
        }
    }
}
