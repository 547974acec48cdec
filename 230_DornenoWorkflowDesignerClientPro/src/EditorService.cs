/*
 * Chooses the value editor control for a property grid item. The PropertyItem overload honours an
 * EditorAttribute first and builds the named type by reflection. Otherwise it hands the property
 * type to the Type overload, moving to base types while that overload yields null. The Type
 * overload picks by property type when the item has no CustomEditorToUse, and by the custom
 * editor's runtime type when it has one. Both branches fall back to StringValueEditor.
 */
namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    using System;
    using Dorneno.Workflow.Designer.Client.PropertyGrid.Converters;
    using System.Collections;
    using System.Collections.Generic;
    using Dorneno.Workflow.Designer.Client.WFDesignerService;
    using System.Windows.Controls;
    using Dorneno.Workflow.Designer.Client.PropertyGrid.OutboundMappings;

    /// <summary>
    /// The editor service.
    /// </summary>
    public static class EditorService
    {
        /// <summary>
        /// Gets the editor.
        /// </summary>
        /// <param name="propertyItem">
        /// The property item.
        /// </param>
        /// <param name="label"> PropertyGridLabel
        /// The label.
        /// </param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <returns>
        /// Value Editor
        /// </returns>
        public static ValueEditorBase GetEditor(PropertyItem propertyItem, PropertyGridLabel label)
        {
            if (propertyItem == null)
            {
                throw new ArgumentNullException("propertyItem");
            }

            EditorAttribute attribute = propertyItem.GetAttribute<EditorAttribute>();
            if (attribute != null)
            {
                // Passing true makes Type.GetType throw rather than return null when the name
                // cannot be resolved, so an attribute naming an unknown type fails here.
                Type editorType = Type.GetType(attribute.EditorTypeName, true);
                if (editorType != null)
                {
                    // The editor type needs a public constructor taking (PropertyGridLabel,
                    // PropertyItem); the as cast gives null if the created object is not a
                    // ValueEditorBase.
                    return Activator.CreateInstance(editorType, new object[] { label, propertyItem }) as ValueEditorBase;
                }
            }

            Type type = propertyItem.PropertyType;
            var editor = GetEditor(type, label, propertyItem);

            // Each retry passes the same label and item with a more general type, ending when an
            // editor is returned or the type has no base.
            while (editor == null && type.BaseType != null)
            {
                type = type.BaseType;
                editor = GetEditor(type, label, propertyItem);
            }

            return editor;
        }
       
        /// <summary>
        /// Gets the editor.
        /// </summary>
        /// <param name="propertyType">
        /// Type of the property.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <param name="property">
        /// The property.
        /// </param>
        /// <returns>
        /// Value Editor
        /// </returns>
        public static ValueEditorBase GetEditor(Type propertyType, PropertyGridLabel label, PropertyItem property)
        {
            // A custom editor set on the item overrides every type-based choice below.
            if (property.CustomEditorToUse == null)
            {
                // The checks run in order and the first match wins, so bool, enum and DateTime
                // must be tested before the general value-type check, which would otherwise catch
                // them as text.
                if (typeof(bool).IsAssignableFrom(propertyType))
                {
                    return new BooleanValueEditor(label, property);
                }

                if (propertyType.IsEnum)
                {
                    return new EnumValueEditor(label, property);
                }

                if (typeof(DateTime).IsAssignableFrom(propertyType))
                {
                    return new DateTimeValueEditor(label, property);
                }

                if (typeof(string).IsAssignableFrom(propertyType))
                {
                    return new StringValueEditor(label, property);
                }

                // Other value types are edited as text; for example, an int property fails the
                // bool, enum, DateTime and string tests and lands here.
                if (propertyType.IsValueType)
                {
                    return new StringValueEditor(label, property);
                }

                // A List<T> or an array implements IList and gets the collection editor; this test
                // must come before the object test, which every type passes.
                if (typeof(IList).IsAssignableFrom(propertyType))
                {
                    return new CollectionValueEditor(label, property);
                }

                if (typeof(object).IsAssignableFrom(propertyType))
                {
                    return new NestedObjectValueEditor(label, property);
                }

                return new StringValueEditor(label, property);
            }
            else
            {
                // IsAssignableFrom on the runtime type means subclasses of each editor class also
                // match, and the first match in this order wins.
                Type t = property.CustomEditorToUse.GetType();
                if (typeof(DropDownEditor).IsAssignableFrom(t))
                {
                    return new DataDropDownValueEditor(label, property);
                }
                else if (typeof(DecisionGridEditor).IsAssignableFrom(t))
                {
                    return new DecisionGridValueEditor(label, property);
                }
                else if (typeof(ComputerActionEditor).IsAssignableFrom(t))
                {
                    return new ComputerActionPropertyValueEditor(label, property);
                }
                else if (typeof(MultiTypeEditor).IsAssignableFrom(t))
                {
                    return new MultiTypeValueEditor(label, property);
                }
                else if (typeof(WaitingPointActionEditor).IsAssignableFrom(t))
                {
                    return new WaitingPointPropertyValueEditor(label, property);
                }
                else if (typeof(TreeViewEditor).IsAssignableFrom(t))
                {
                    return new TreeViewValueEditor(label, property);
                }
                else
                {
                    // An unrecognised custom editor falls back to plain text editing.
                    return new StringValueEditor(label, property);
                }            
            }

        }
    }
}
