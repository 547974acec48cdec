// Stand-in for Telerik Reporting, which is not served here: the units, styles and selectors that
// the report layouts set. Values are kept as set; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Telerik.Reporting.Drawing
{
    public enum UnitType { Pixel, Point, Pica, Inch, Mm, Cm, Percent, Em, Ex }

    public struct Unit
    {
        public Unit(double value, UnitType type) { Value = value; Type = type; }
        public Unit(double value) : this(value, UnitType.Pixel) { }
        public double Value { get; }
        public UnitType Type { get; }
        public static readonly Unit Zero = new Unit(0, UnitType.Pixel);
        public bool IsEmpty => Value == 0;
        public static Unit Cm(double value) => new Unit(value, UnitType.Cm);
        public static Unit Mm(double value) => new Unit(value, UnitType.Mm);
        public static Unit Inch(double value) => new Unit(value, UnitType.Inch);
        public static Unit Pixel(double value) => new Unit(value, UnitType.Pixel);
        public static Unit Point(double value) => new Unit(value, UnitType.Point);

        private static double PerInch(UnitType type)
        {
            switch (type)
            {
                case UnitType.Cm: return 2.54;
                case UnitType.Mm: return 25.4;
                case UnitType.Point: return 72;
                case UnitType.Pica: return 6;
                case UnitType.Inch: return 1;
                default: return 96;
            }
        }

        public Unit To(UnitType type) => new Unit(Value / PerInch(Type) * PerInch(type), type);
        public static Unit operator +(Unit a, Unit b) => new Unit(a.Value + b.To(a.Type).Value, a.Type);
        public static Unit operator -(Unit a, Unit b) => new Unit(a.Value - b.To(a.Type).Value, a.Type);
        public static Unit operator *(Unit a, double b) => new Unit(a.Value * b, a.Type);
        public static Unit operator /(Unit a, double b) => new Unit(a.Value / b, a.Type);
        public static bool operator >(Unit a, Unit b) => a.Value > b.To(a.Type).Value;
        public static bool operator <(Unit a, Unit b) => a.Value < b.To(a.Type).Value;
        public Unit Add(Unit other) => this + other;
        public Unit Subtract(Unit other) => this - other;
        public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + Type.ToString().ToLowerInvariant();
    }

    public struct SizeU
    {
        public SizeU(Unit width, Unit height) { Width = width; Height = height; }
        public Unit Width { get; set; }
        public Unit Height { get; set; }
    }

    public struct PointU
    {
        public PointU(Unit x, Unit y) { X = x; Y = y; }
        public Unit X { get; set; }
        public Unit Y { get; set; }
    }

    public class MarginsU
    {
        public MarginsU() { }
        public MarginsU(Unit left, Unit right, Unit top, Unit bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public Unit Left { get; set; }
        public Unit Right { get; set; }
        public Unit Top { get; set; }
        public Unit Bottom { get; set; }
    }

    public enum BorderType { NotSet, None, Solid, Dashed, Dotted, Double, DoubleSolid, Outset, Inset }
    public enum HorizontalAlign { Left, Center, Right, Justify }
    public enum VerticalAlign { Top, Middle, Bottom }

    public class SideValues<T>
    {
        public T Default { get; set; }
        public T Left { get; set; }
        public T Right { get; set; }
        public T Top { get; set; }
        public T Bottom { get; set; }
    }

    public class BorderStyle : SideValues<BorderType> { }
    public class BorderColor : SideValues<Color> { }
    public class BorderWidth : SideValues<Unit> { }
    public class Padding : SideValues<Unit> { }

    public class Font
    {
        public string Name { get; set; } = "Arial";
        public Unit Size { get; set; } = Unit.Point(10);
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool Strikeout { get; set; }
    }

    public class Style
    {
        public Font Font { get; } = new Font();
        public Color Color { get; set; }
        public Color BackgroundColor { get; set; }
        public string BackgroundImage { get; set; }
        public BorderStyle BorderStyle { get; } = new BorderStyle();
        public BorderColor BorderColor { get; } = new BorderColor();
        public BorderWidth BorderWidth { get; } = new BorderWidth();
        public Padding Padding { get; } = new Padding();
        public HorizontalAlign TextAlign { get; set; }
        public VerticalAlign VerticalAlign { get; set; }
        public Color LineColor { get; set; }
        public Unit LineWidth { get; set; }
        public LineStyle LineStyle { get; set; }
        public bool Visible { get; set; } = true;
    }

    public enum LineStyle { Solid, Dashed, Dotted }

    public class FormattingRule
    {
        public ItemList<Filter> Filters { get; } = new ItemList<Filter>();
        public Style Style { get; } = new Style();
        public bool StopIfTrue { get; set; }
    }

    public interface ISelector { }

    public class StyleSelector : ISelector
    {
        public StyleSelector() { }
        public StyleSelector(string styleName) { StyleName = styleName; }
        public StyleSelector(Type type, string styleName) { Type = type; StyleName = styleName; }
        public Type Type { get; set; }
        public string StyleName { get; set; }
    }

    public class TypeSelector : ISelector
    {
        public TypeSelector() { }
        public TypeSelector(Type type) { Type = type; }
        public Type Type { get; set; }
    }

    public class DescendantSelector : ISelector
    {
        public DescendantSelector() { }
        public DescendantSelector(params ISelector[] selectors) { Selectors.AddRange(selectors); }
        public ItemList<ISelector> Selectors { get; } = new ItemList<ISelector>();
    }

    public class StyleRule
    {
        public ItemList<ISelector> Selectors { get; } = new ItemList<ISelector>();
        public Style Style { get; } = new Style();
    }

    public class ColorPalette
    {
        public ColorPalette() { }
        public ColorPalette(IEnumerable<Color> colors) { Colors.AddRange(colors); }
        public ItemList<Color> Colors { get; } = new ItemList<Color>();
    }
}

namespace Telerik.Reporting.Drawing.Shapes
{
    public enum LineDirection { EW, NS, NE, NW }

    public abstract class ShapeBase { }

    public class LineShape : ShapeBase
    {
        public LineShape() { }
        public LineShape(LineDirection direction) { Direction = direction; }
        public LineDirection Direction { get; set; }
    }
}
