/*
 * Sets the size, look and caption of a long run of report header text boxes. The boxes get a size
 * in centimetres, a light-gray solid bottom rule with no border on the other sides, the Century
 * Gothic font, the "Normal.TableHeader" style name and a caption; every box after the first also
 * gets a lavender fill. The boxes fall into runs that share one height, such as 0.762 cm or 1.270
 * cm, and whose captions read like the column headings of a table: Weekday/Total/Percentage,
 * Employee/Question/Total and so on. Most captions are centred, while the "Employee", "Question"
 * and "Product Name" boxes at the start of the later runs are left-aligned with a 0.1 inch inset.
 * The method only assigns properties on fields of the partial class and creates no boxes, so every
 * field it touches must already hold an instance when it runs.
 */
using System.Drawing;

using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Telerik.Reporting.Processing;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for GeneralWeeklyReport.
    /// </summary>
    public partial class GeneralWeeklyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Each block below touches one box and only assigns properties, so the order of the blocks
        /// has no effect on the result; moving a block up or down changes nothing on the page.
        /// Every box used here is a field that must already be constructed, because the first
        /// member access on a null field throws a NullReferenceException and stops all the
        /// assignments that follow it.
        /// </summary>
        private void InitializeEmployeeSummaryCallbackAndCaseTableHeaders()
        {
            // The border is set through two kinds of values: Bottom gets LightGray and Solid, and
            // Default gets Transparent and None. Sides that have no value of their own fall back
            // to Default, so together these describe one thin gray line under the caption and
            // nothing on the top, left or right. Every header box in this method repeats this same
            // four-line pattern.
            this.textBox334.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox334.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox334.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox334.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            // The font family is given by name as a string. If that font is not available where
            // the report renders, the renderer substitutes another, and text widths change. That
            // can make the longer captions in this method, such as "Average session duration
            // (mm:ss)", break into lines differently inside the fixed widths set below.
            this.textBox334.Style.Font.Name = "Century Gothic";
            // Unit.Inch(0.1…) is a left inset of about 0.1 inch, roughly 0.254 cm. On a centred
            // box the inset narrows the area the text is centred in from the left side only, so
            // the caption sits about 0.127 cm to the right of the box's true centre. Only this box
            // and the next two combine centring with an inset; the centred boxes after them have
            // none.
            this.textBox334.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox334.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            // StyleName links the box to a named style rule. Values set directly on Style, as in
            // the lines above, take precedence over that rule in Telerik's styling model. Changing
            // only the named style will therefore not alter the font, colours, borders or
            // alignment fixed in this method.
            this.textBox334.StyleName = "Normal.TableHeader";
            // Value here is static caption text, not an expression. In Telerik Reporting a Value
            // string that starts with "=" is evaluated as an expression, so a caption must not
            // begin with that character if it is meant to print as written.
            this.textBox334.Value = "Channel / Answer";

            // Name repeats the field name as a string, but the two are independent. Renaming the
            // field does not rename the item, and anything that finds the item by name, such as
            // Items.Find, sees only this string. Keep both in step when renaming.
            this.textBox335.Name = "textBox335";
            // SizeU takes width first, then height. This box is about 2.824 cm wide and 0.929 cm
            // high; it shares the 0.929 cm height with textBox336, which is taller than the 0.762
            // cm used by most later headers.
            this.textBox335.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8237552642822266D), Telerik.Reporting.Drawing.Unit.Cm(0.9294590353965759D));
            // The lavender fill is set on each box rather than taken from the named style, so
            // recolouring all the headers means editing every BackgroundColor line in this method.
            this.textBox335.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox335.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox335.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox335.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox335.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox335.Style.Font.Name = "Century Gothic";
            // Same 0.1 inch inset as textBox334, which shifts this centred "Total" caption about
            // 0.127 cm right of centre.
            this.textBox335.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox335.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox335.StyleName = "Normal.TableHeader";
            this.textBox335.Value = "Total";

            this.textBox336.Name = "textBox336";
            // At about 3.376 cm this box is roughly 0.55 cm wider than textBox335 (2.824 cm),
            // giving the longer caption "Percentage" more room. Height, inset and alignment match
            // its neighbour.
            this.textBox336.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3758320808410645D), Telerik.Reporting.Drawing.Unit.Cm(0.9294590353965759D));
            this.textBox336.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox336.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox336.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox336.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox336.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox336.Style.Font.Name = "Century Gothic";
            this.textBox336.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox336.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox336.StyleName = "Normal.TableHeader";
            this.textBox336.Value = "Percentage";

            // textBox50 to textBox52 form a run of three equal boxes, each about 3.224 cm by 0.762
            // cm, captioned Weekday, Total and Percentage; together they span about 9.673 cm.
            // Unlike the first three headers they have no left inset, so their captions centre in
            // the full box width.
            this.textBox50.Name = "textBox50";
            this.textBox50.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.224388837814331D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            this.textBox50.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox50.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox50.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox50.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox50.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox50.Style.Font.Name = "Century Gothic";
            // Without a Padding.Left line the text area is the whole box, so the caption centres
            // exactly.
            this.textBox50.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox50.StyleName = "Normal.TableHeader";
            this.textBox50.Value = "Weekday";

            this.textBox51.Name = "textBox51";
            // Same size as textBox50. The width is fixed by Size, so a longer caption does not
            // widen the box.
            this.textBox51.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.224388837814331D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            this.textBox51.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox51.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox51.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox51.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox51.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox51.Style.Font.Name = "Century Gothic";
            this.textBox51.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox51.StyleName = "Normal.TableHeader";
            this.textBox51.Value = "Total";

            this.textBox52.Name = "textBox52";
            // Last of the equal-width trio. The three widths are identical, so changing one
            // without the others makes this run uneven.
            this.textBox52.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.224388837814331D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            this.textBox52.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox52.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox52.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox52.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox52.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox52.Style.Font.Name = "Century Gothic";
            this.textBox52.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox52.StyleName = "Normal.TableHeader";
            this.textBox52.Value = "Percentage";

            // textBox66 to textBox68 share the largest width used by a run in this method, about
            // 5.240 cm, and a height of about 1.270 cm, which is half an inch. Only these three
            // and textBox62 use the taller 1.270 cm height. With textBox62 the four boxes add up
            // to about 18.970 cm wide.
            this.textBox66.Name = "textBox66";
            this.textBox66.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.240137100219727D), Telerik.Reporting.Drawing.Unit.Cm(1.2700014114379883D));
            this.textBox66.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox66.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox66.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox66.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox66.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox66.Style.Font.Name = "Century Gothic";
            this.textBox66.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox66.StyleName = "Normal.TableHeader";
            // The caption is a plain phrase; nothing in this method formats the time values that
            // sit under it.
            this.textBox66.Value = "Average handling time";

            this.textBox67.Name = "textBox67";
            // Same size and styling as textBox66, so the three long captions of this run get equal
            // space.
            this.textBox67.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.240137100219727D), Telerik.Reporting.Drawing.Unit.Cm(1.2700014114379883D));
            this.textBox67.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox67.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox67.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox67.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox67.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox67.Style.Font.Name = "Century Gothic";
            this.textBox67.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox67.StyleName = "Normal.TableHeader";
            this.textBox67.Value = "Handled within standard time";

            this.textBox68.Name = "textBox68";
            // Third box of the equal-width run. Its caption is one word longer than the one
            // before, in the same 5.240 cm width.
            this.textBox68.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.240137100219727D), Telerik.Reporting.Drawing.Unit.Cm(1.2700014114379883D));
            this.textBox68.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox68.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox68.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox68.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox68.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox68.Style.Font.Name = "Century Gothic";
            this.textBox68.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox68.StyleName = "Normal.TableHeader";
            this.textBox68.Value = "Handled outside standard time";

            this.textBox62.Name = "textBox62";
            // textBox62 keeps the 1.270 cm height of the three boxes before it but is narrower,
            // about 3.250 cm, for the shorter caption "Total Handled".
            this.textBox62.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2503135204315186D), Telerik.Reporting.Drawing.Unit.Cm(1.2700014114379883D));
            this.textBox62.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox62.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox62.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox62.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox62.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox62.Style.Font.Name = "Century Gothic";
            this.textBox62.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox62.StyleName = "Normal.TableHeader";
            this.textBox62.Value = "Total Handled";

            // textBox74 to textBox76 form a run of unequal widths: about 7.736 cm for "Reason",
            // 2.339 cm for "Total" and 3.000 cm for "Percentage", about 13.076 cm in all, at the
            // usual 0.762 cm height. The first box is the only single box in this method wider
            // than 5.3 cm.
            this.textBox74.Name = "textBox74";
            this.textBox74.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.7363481521606445D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            this.textBox74.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox74.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox74.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox74.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox74.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox74.Style.Font.Name = "Century Gothic";
            this.textBox74.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox74.StyleName = "Normal.TableHeader";
            this.textBox74.Value = "Reason";

            this.textBox75.Name = "textBox75";
            // At about 2.339 cm this "Total" box is narrower than the "Total" boxes of the earlier
            // runs, 2.824 cm and 3.224 cm.
            this.textBox75.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3388514518737793D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            this.textBox75.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox75.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox75.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox75.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox75.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox75.Style.Font.Name = "Century Gothic";
            this.textBox75.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox75.StyleName = "Normal.TableHeader";
            this.textBox75.Value = "Total";

            this.textBox76.Name = "textBox76";
            // About 3.000 cm wide, slightly narrower than the 3.224 cm "Percentage" box of the
            // Weekday run.
            this.textBox76.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.000309944152832D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            this.textBox76.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox76.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox76.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox76.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox76.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox76.Style.Font.Name = "Century Gothic";
            this.textBox76.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox76.StyleName = "Normal.TableHeader";
            this.textBox76.Value = "Percentage";

            // textBox80 to textBox82 use a height of about 0.7620004 cm instead of 0.7619995 cm;
            // the two differ by about a millionth of a centimetre. Their widths, about 3.113,
            // 2.980 and 3.799 cm, add to about 9.892 cm.
            this.textBox80.Name = "textBox80";
            this.textBox80.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.112750291824341D), Telerik.Reporting.Drawing.Unit.Cm(0.7620004415512085D));
            this.textBox80.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox80.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox80.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox80.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox80.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox80.Style.Font.Name = "Century Gothic";
            this.textBox80.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox80.StyleName = "Normal.TableHeader";
            this.textBox80.Value = "Weekday";

            this.textBox81.Name = "textBox81";
            // "Cases created" gets about 2.980 cm, slightly less than the "Weekday" box before it.
            this.textBox81.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9804577827453613D), Telerik.Reporting.Drawing.Unit.Cm(0.7620004415512085D));
            this.textBox81.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox81.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox81.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox81.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox81.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox81.Style.Font.Name = "Century Gothic";
            this.textBox81.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox81.StyleName = "Normal.TableHeader";
            this.textBox81.Value = "Cases created";

            this.textBox82.Name = "textBox82";
            // The widest box of this run, about 3.799 cm, for the longest caption, "Documents
            // created".
            this.textBox82.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.799166202545166D), Telerik.Reporting.Drawing.Unit.Cm(0.7620004415512085D));
            this.textBox82.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox82.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox82.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox82.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox82.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox82.Style.Font.Name = "Century Gothic";
            this.textBox82.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox82.StyleName = "Normal.TableHeader";
            this.textBox82.Value = "Documents created";

            this.textBox106.Name = "textBox106";
            // textBox106 to textBox108, captioned Within standard, Outside standard and Total,
            // have widths of about 3.763, 3.304 and 2.606 cm. These add to about 9.673 cm, the
            // same total as the Weekday/Total/Percentage run of textBox50 to textBox52, though the
            // split among the three boxes differs.
            this.textBox106.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.762524366378784D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox106.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox106.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox106.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox106.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox106.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox106.Style.Font.Name = "Century Gothic";
            this.textBox106.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox106.StyleName = "Normal.TableHeader";
            this.textBox106.Value = "Within standard";

            this.textBox107.Name = "textBox107";
            // About 0.46 cm narrower than "Within standard" although the caption is only one
            // letter longer.
            this.textBox107.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox107.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox107.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox107.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox107.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox107.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox107.Style.Font.Name = "Century Gothic";
            this.textBox107.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox107.StyleName = "Normal.TableHeader";
            this.textBox107.Value = "Outside standard";

            this.textBox108.Name = "textBox108";
            // The shortest caption of this run gets the narrowest box, about 2.606 cm.
            this.textBox108.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.606149196624756D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox108.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox108.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox108.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox108.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox108.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox108.Style.Font.Name = "Century Gothic";
            this.textBox108.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox108.StyleName = "Normal.TableHeader";
            this.textBox108.Value = "Total";

            // textBox117 to textBox124 are eight headers, from "Employee" to "No of callback notes
            // created", each between about 2.107 and 2.756 cm wide at about 0.7620006 cm high,
            // about 19.597 cm in all. Several captions are long phrases in narrow boxes, so the
            // font and box width decide how they break across lines.
            this.textBox117.Name = "textBox117";
            this.textBox117.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5460257530212402D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox117.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox117.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox117.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox117.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox117.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox117.Style.Font.Name = "Century Gothic";
            this.textBox117.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox117.StyleName = "Normal.TableHeader";
            // This "Employee" header is centred with no inset, unlike the three later "Employee"
            // headers, which are left-aligned with a 0.1 inch inset.
            this.textBox117.Value = "Employee";

            this.textBox118.Name = "textBox118";
            // About 2.201 cm wide, the second narrowest box of this run of eight.
            this.textBox118.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.200655221939087D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox118.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox118.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox118.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox118.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox118.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox118.Style.Font.Name = "Century Gothic";
            this.textBox118.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox118.StyleName = "Normal.TableHeader";
            this.textBox118.Value = "No of phone sessions";

            this.textBox119.Name = "textBox119";
            // About 2.518 cm wide for "Direct handled phone calls".
            this.textBox119.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5181548595428467D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox119.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox119.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox119.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox119.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox119.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox119.Style.Font.Name = "Century Gothic";
            this.textBox119.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox119.StyleName = "Normal.TableHeader";
            this.textBox119.Value = "Direct handled phone calls";

            this.textBox120.Name = "textBox120";
            // The widest box of this run, about 2.756 cm.
            this.textBox120.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.756279706954956D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox120.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox120.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox120.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox120.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox120.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox120.Style.Font.Name = "Century Gothic";
            this.textBox120.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox120.StyleName = "Normal.TableHeader";
            this.textBox120.Value = "Transferred phone calls";

            this.textBox121.Name = "textBox121";
            this.textBox121.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5138235092163086D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox121.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox121.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox121.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox121.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox121.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox121.Style.Font.Name = "Century Gothic";
            this.textBox121.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox121.StyleName = "Normal.TableHeader";
            // "(mm:ss)" is part of the caption text only; this method sets no number or time
            // format on any box.
            this.textBox121.Value = "Average session duration (mm:ss)";

            this.textBox122.Name = "textBox122";
            // The narrowest box of this run, about 2.107 cm, even though its caption is about as
            // long as the "No of phone sessions" caption in the 2.201 cm box.
            this.textBox122.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1072213649749756D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox122.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox122.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox122.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox122.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox122.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox122.Style.Font.Name = "Century Gothic";
            this.textBox122.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox122.StyleName = "Normal.TableHeader";
            this.textBox122.Value = "No of email sessions";

            this.textBox123.Name = "textBox123";
            // About 2.292 cm wide for "Average duration of an e-mail".
            this.textBox123.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2924306392669678D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox123.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox123.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox123.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox123.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox123.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox123.Style.Font.Name = "Century Gothic";
            this.textBox123.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox123.StyleName = "Normal.TableHeader";
            this.textBox123.Value = "Average duration of an e-mail";

            this.textBox124.Name = "textBox124";
            // Last of this run, about 2.663 cm wide, for the longest caption in it.
            this.textBox124.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6628475189208984D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox124.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox124.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox124.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox124.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox124.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox124.Style.Font.Name = "Century Gothic";
            this.textBox124.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox124.StyleName = "Normal.TableHeader";
            this.textBox124.Value = "No of callback notes created";

            // textBox148 to textBox154 begin a run of eight headers at about 0.7620007 cm high,
            // together about 19.716 cm wide. The first two, "Employee" and "Question", are
            // left-aligned with a 0.1 inch inset; the rest are centred without one.
            this.textBox148.Name = "textBox148";
            this.textBox148.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.939364433288574D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006799697876D));
            this.textBox148.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox148.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox148.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox148.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox148.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox148.Style.Font.Name = "Century Gothic";
            // With left alignment the inset starts the caption about 0.254 cm in from the box's
            // left edge instead of flush against it.
            this.textBox148.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox148.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox148.StyleName = "Normal.TableHeader";
            this.textBox148.Value = "Employee";

            this.textBox149.Name = "textBox149";
            // At about 4.627 cm, the widest box of this run, for the "Question" column header.
            this.textBox149.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.627257823944092D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006799697876D));
            this.textBox149.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox149.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox149.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox149.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox149.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox149.Style.Font.Name = "Century Gothic";
            this.textBox149.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox149.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox149.StyleName = "Normal.TableHeader";
            this.textBox149.Value = "Question";

            // textBox157 is set up between textBox149 and textBox150 though its number is higher.
            // Only the assignments matter, so the place of this block in the method does not
            // affect the box.
            this.textBox157.Name = "textBox157";
            // About 1.709 cm, the narrowest box of its run.
            this.textBox157.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089581489562988D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006799697876D));
            this.textBox157.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox157.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox157.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox157.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox157.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox157.Style.Font.Name = "Century Gothic";
            this.textBox157.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox157.StyleName = "Normal.TableHeader";
            this.textBox157.Value = "Total";

            this.textBox150.Name = "textBox150";
            // About 2.431 cm for "Direct handling".
            this.textBox150.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.430647611618042D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006799697876D));
            this.textBox150.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox150.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox150.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox150.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox150.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox150.Style.Font.Name = "Century Gothic";
            this.textBox150.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox150.StyleName = "Normal.TableHeader";
            this.textBox150.Value = "Direct handling";

            this.textBox151.Name = "textBox151";
            // About 2.073 cm for "Transfer".
            this.textBox151.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0730373859405518D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006799697876D));
            this.textBox151.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox151.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox151.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox151.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox151.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox151.Style.Font.Name = "Century Gothic";
            this.textBox151.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox151.StyleName = "Normal.TableHeader";
            this.textBox151.Value = "Transfer";

            this.textBox152.Name = "textBox152";
            // "Callbacknote" is one word, at about 1.844 cm wide.
            this.textBox152.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.843519926071167D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006799697876D));
            this.textBox152.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox152.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox152.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox152.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox152.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox152.Style.Font.Name = "Century Gothic";
            this.textBox152.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox152.StyleName = "Normal.TableHeader";
            this.textBox152.Value = "Callbacknote";

            this.textBox153.Name = "textBox153";
            // "(%)" is part of the caption; nothing in this method formats the numbers shown under
            // it.
            this.textBox153.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006799697876D));
            this.textBox153.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox153.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox153.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox153.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox153.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox153.Style.Font.Name = "Century Gothic";
            this.textBox153.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox153.StyleName = "Normal.TableHeader";
            this.textBox153.Value = "Percentage direct handling (%)";

            this.textBox154.Name = "textBox154";
            // About 1.956 cm wide, narrower than the 2.514 cm box that carries the same caption in
            // textBox121, so this copy has less room per line.
            this.textBox154.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9560390710830688D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006799697876D));
            this.textBox154.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox154.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox154.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox154.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox154.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox154.Style.Font.Name = "Century Gothic";
            this.textBox154.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox154.StyleName = "Normal.TableHeader";
            this.textBox154.Value = "Average session duration (mm:ss)";

            // textBox134 to textBox140 follow the previous run's caption order, with "Product
            // Name" in place of "Question", at about 0.7620006 cm high. Their widths add to about
            // 20.195 cm.
            this.textBox134.Name = "textBox134";
            this.textBox134.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0218136310577393D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox134.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox134.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox134.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox134.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox134.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox134.Style.Font.Name = "Century Gothic";
            // Same 0.1 inch inset and left alignment as textBox148.
            this.textBox134.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox134.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox134.StyleName = "Normal.TableHeader";
            this.textBox134.Value = "Employee";

            this.textBox135.Name = "textBox135";
            // About 4.792 cm, the widest box of this run, slightly wider than the 4.627 cm
            // "Question" box it parallels.
            this.textBox135.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.792247295379639D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox135.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox135.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox135.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox135.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox135.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox135.Style.Font.Name = "Century Gothic";
            this.textBox135.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox135.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox135.StyleName = "Normal.TableHeader";
            this.textBox135.Value = "Product Name";

            this.textBox155.Name = "textBox155";
            // About 1.788 cm, close to the 1.709 cm "Total" box of the previous run.
            this.textBox155.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7883329391479492D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox155.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox155.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox155.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox155.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox155.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox155.Style.Font.Name = "Century Gothic";
            this.textBox155.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox155.StyleName = "Normal.TableHeader";
            this.textBox155.Value = "Total";

            this.textBox136.Name = "textBox136";
            // About 2.302 cm, a little narrower than textBox150 with the same caption.
            this.textBox136.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.301685094833374D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox136.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox136.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox136.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox136.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox136.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox136.Style.Font.Name = "Century Gothic";
            this.textBox136.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox136.StyleName = "Normal.TableHeader";
            this.textBox136.Value = "Direct handling";

            this.textBox137.Name = "textBox137";
            // About 2.127 cm, a little wider than textBox151 with the same caption.
            this.textBox137.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1270930767059326D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox137.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox137.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox137.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox137.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox137.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox137.Style.Font.Name = "Century Gothic";
            this.textBox137.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox137.StyleName = "Normal.TableHeader";
            this.textBox137.Value = "Transfer";

            this.textBox138.Name = "textBox138";
            // About 1.741 cm, the narrowest box of this run.
            this.textBox138.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7410558462142944D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox138.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox138.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox138.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox138.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox138.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox138.Style.Font.Name = "Century Gothic";
            this.textBox138.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox138.StyleName = "Normal.TableHeader";
            this.textBox138.Value = "Callbacknote";

            this.textBox139.Name = "textBox139";
            // About 2.091 cm, slightly narrower than textBox153 with the same caption.
            this.textBox139.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox139.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox139.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox139.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox139.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox139.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox139.Style.Font.Name = "Century Gothic";
            this.textBox139.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox139.StyleName = "Normal.TableHeader";
            this.textBox139.Value = "Percentage direct handling (%)";

            this.textBox140.Name = "textBox140";
            // About 2.332 cm, wider than textBox154 (1.956 cm) with the same caption.
            this.textBox140.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3318593502044678D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006203651428D));
            this.textBox140.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox140.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox140.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox140.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox140.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox140.Style.Font.Name = "Century Gothic";
            this.textBox140.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox140.StyleName = "Normal.TableHeader";
            this.textBox140.Value = "Average session duration (mm:ss)";

            // textBox166 repeats the left-aligned, inset "Employee" header, at about 3.098 cm by
            // 0.7620007 cm.
            this.textBox166.Name = "textBox166";
            this.textBox166.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0981156826019287D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006799697876D));
            this.textBox166.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox166.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox166.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox166.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox166.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox166.Style.Font.Name = "Century Gothic";
            // The inset again places the left-aligned caption about 0.254 cm from the left edge.
            this.textBox166.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox166.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox166.StyleName = "Normal.TableHeader";
            this.textBox166.Value = "Employee";

            // textBox167 is about 4.204 cm by 0.7620007 cm and gets the same fill, bottom rule and
            // font as the other headers.
            this.textBox167.Name = "textBox167";
            this.textBox167.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.203925609588623D), Telerik.Reporting.Drawing.Unit.Cm(0.7620006799697876D));
            this.textBox167.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox167.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox167.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox167.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox167.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox167.Style.Font.Name = "Century Gothic";
        }
    }
}
