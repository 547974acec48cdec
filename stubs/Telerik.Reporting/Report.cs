// Stand-in for Telerik Reporting, which is not served here: the report with its parameters,
// page settings, style sheet and object data sources, as the report layouts set them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    public class ReportParameter
    {
        public ReportParameter() { }
        public ReportParameter(string name, ReportParameterType type, object value) { Name = name; Type = type; Value = value; }
        public string Name { get; set; }
        public string Text { get; set; }
        public ReportParameterType Type { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; }
        public bool AllowNull { get; set; }
        public bool AllowBlank { get; set; } = true;
    }

    public class ReportParameterCollection : List<ReportParameter>
    {
        public ReportParameter this[string name] => this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public class PageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public MarginsU Margins { get; set; } = new MarginsU();
        public bool Landscape { get; set; }
    }

    public class ObjectDataSourceParameter
    {
        public ObjectDataSourceParameter() { }
        public ObjectDataSourceParameter(string name, Type type, object value) { Name = name; Type = type; Value = value; }
        public string Name { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
    }

    public class ObjectDataSource
    {
        public string Name { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public ItemList<ObjectDataSourceParameter> Parameters { get; } = new ItemList<ObjectDataSourceParameter>();
    }

    public partial class Report : ReportItemBase, ISupportInitialize
    {
        public ReportParameterCollection ReportParameters { get; } = new ReportParameterCollection();
        public PageSettings PageSettings { get; } = new PageSettings();
        public ItemList<StyleRule> StyleSheet { get; } = new ItemList<StyleRule>();
        public UnitType UnitOfMeasure { get; set; }
        public Unit Width { get; set; }
        public string DocumentName { get; set; }

        /// <summary>The text values of every item below this one, depth first.</summary>
        public IEnumerable<string> TextValues()
        {
            var pending = new Stack<ReportItemBase>(Items.AsEnumerable().Reverse());
            while (pending.Count > 0)
            {
                var item = pending.Pop();
                if (item is TextItemBase text && item.Visible && !string.IsNullOrEmpty(text.Value)) yield return text.Value;
                if (item is Table table)
                {
                    foreach (var cell in table.Body.Contents) if (cell is TextItemBase cellText && !string.IsNullOrEmpty(cellText.Value)) yield return cellText.Value;
                }
                foreach (var child in item.Items.AsEnumerable().Reverse()) pending.Push(child);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
