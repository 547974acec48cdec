/*
 * Attribute that gives a property an integer category sort order, set through its constructor.
 */
namespace Dorneno.Workflow.Designer
{
    using System;

    [AttributeUsage(AttributeTargets.Property)]
    public class CategoryOrder : Attribute
    {
        public int CategorySortOrder { get; set; }

        public CategoryOrder(int _sortOrder)
        {
            this.CategorySortOrder = _sortOrder;
        }
    }
}
