/*
 * Attribute that gives a property an integer sort order, set by its constructor.
 */
namespace Dorneno.Workflow.Designer
{
    using System;

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrder : Attribute
    {
        public int SortOrder { get; set; }

        public PropertyOrder(int _sortOrder)
        {
            this.SortOrder = _sortOrder;
        }
    }
}
