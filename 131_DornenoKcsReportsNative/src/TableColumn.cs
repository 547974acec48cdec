/*
 * Holds a table column's display name, bound field and width, all set once through the
 * constructor.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public  class TableColumn
    {
        public string Name { get; set; }
        public string Field { get; set; }
        public double Width { get; set; }
        public TableColumn(string name, string field, double width)
        {
            Name = name;
            Field = field;
            Width = width;
        }
    }
}
