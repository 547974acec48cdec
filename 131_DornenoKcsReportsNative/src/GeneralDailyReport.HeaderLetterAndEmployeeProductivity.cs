/*
 * Sets the layout and styling for part of the GeneralDailyReport Telerik report: a long run of
 * table column-header text boxes, the page header, and the start of the detail section. The header
 * section holds a bottom-docked splitter carrying a grey rule, plus a header panel split into a
 * right-docked logo panel and a title panel. The title panel's text boxes read report parameters
 * through expressions. The detail section then receives its list of content panels, and the first
 * of them, the contacts-per-day panel, gets its title, rule, description and chart binding. The
 * method only assigns properties, so every item field it touches must already hold an object when
 * it runs.
 */
namespace Dorneno.Kcs.Reports.Native {
    /// <summary>
    /// Summary description for GeneralDailyReport.
    /// </summary>
    public partial class GeneralDailyReport : Telerik.Reporting.Report {
        /// <summary>
        /// Builds no report items; it only sets properties and fills container collections. Three
        /// things depend on it: the header cells' look, where each header and title item sits, and
        /// which panels the detail section contains. If any item field is still null when this
        /// runs, the first assignment to it throws a NullReferenceException. The statements fall
        /// into blocks: left-aligned padded header cells, centred header cells, the page header
        /// tree, and the detail section with its first panel.
        /// </summary>
        private void InitializeHeaderLetterAndEmployeeProductivity() {
            // The border pairs work together: Default makes every side transparent and borderless,
            // then Bottom switches just the lower edge to a solid light-grey line. The result is
            // one thin rule under the caption. Each header cell in this method uses this pattern,
            // except textBox324, which sets only the bottom values.
            this.textBox294.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox294.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox294.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox294.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            // A font name set on the item itself wins over whatever the Normal.TableHeader style
            // supplies. Removing this line would let the style sheet decide the typeface for this
            // cell alone.
            this.textBox294.Style.Font.Name = "Century Gothic";
            // 0.10000000149011612 is the double form of a single-precision 0.1, so the padding is
            // 0.1 inch. It keeps left-aligned captions off the cell's left edge. The centred cells
            // further down set no padding.
            this.textBox294.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox294.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            // StyleName ties the box to a named style in the report's style sheet. Any property
            // set directly on the box, such as the border, font and alignment above, overrides the
            // matching value from that style.
            this.textBox294.StyleName = "Normal.TableHeader";
            // The value does not start with "=", so Telerik prints it as literal caption text
            // rather than evaluating it. Compare textBox95 further down, whose value is an
            // expression.
            this.textBox294.Value = "Average handling time";
            // 
            // textBox295
            // 
            this.textBox295.Name = "textBox295";
            // 0.7620000243186951 cm is 0.762 cm, which is 0.3 inch (0.3 × 2.54). Each header cell
            // that sets its size here shares that height, so captions in one row line up. The
            // width of 3.16 cm matches textBox307, which carries the same "Average parked time"
            // caption.
            this.textBox295.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1600000858306885D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            // The Lavender background is set on every header cell from here on, giving captions a
            // tinted band that sets them apart from the detail rows.
            this.textBox295.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox295.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox295.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox295.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox295.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox295.Style.Font.Name = "Century Gothic";
            this.textBox295.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox295.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox295.StyleName = "Normal.TableHeader";
            this.textBox295.Value = "Average parked time";
            // 
            // textBox296
            // 
            this.textBox296.Name = "textBox296";
            // The width of 2.938 cm equals textBox308's width. textBox308 shows the same "Average
            // per hour" caption, so the two cells pair up across the two caption sets.
            this.textBox296.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.937999963760376D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox296.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox296.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox296.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox296.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox296.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox296.Style.Font.Name = "Century Gothic";
            this.textBox296.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox296.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox296.StyleName = "Normal.TableHeader";
            this.textBox296.Value = "Average per hour";
            // 
            // textBox303
            // 
            this.textBox303.Name = "textBox303";
            // textBox303 to textBox308 form a six-caption set: employee, total session, average
            // total, handling and parked time, and per-hour average. Their widths add up to 3.245
            // + 2.793 + 3.36 + 3.61 + 3.16 + 2.938 = 19.106 cm, just under the 19.558 cm header
            // panel width.
            this.textBox303.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244999885559082D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox303.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox303.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox303.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox303.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox303.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox303.Style.Font.Name = "Century Gothic";
            this.textBox303.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox303.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox303.StyleName = "Normal.TableHeader";
            // This is the same caption as textBox327. Changing one label does not change the
            // other, because each box holds its own literal text.
            this.textBox303.Value = "Employee";
            // 
            // textBox304
            // 
            this.textBox304.Name = "textBox304";
            // The width is 2.793 cm. Like its neighbours, this cell keeps the 0.1 inch left
            // padding and left alignment, so its caption starts at the same inset as the others in
            // the set.
            this.textBox304.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7929999828338623D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox304.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox304.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox304.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox304.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox304.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox304.Style.Font.Name = "Century Gothic";
            this.textBox304.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox304.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox304.StyleName = "Normal.TableHeader";
            this.textBox304.Value = "Total session";
            // 
            // textBox305
            // 
            this.textBox305.Name = "textBox305";
            // The width is 3.36 cm, the third cell of the textBox303 set. The caption "Average
            // total time" is plain text, like the rest of this set.
            this.textBox305.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.359999895095825D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox305.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox305.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox305.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox305.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox305.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox305.Style.Font.Name = "Century Gothic";
            this.textBox305.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox305.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox305.StyleName = "Normal.TableHeader";
            this.textBox305.Value = "Average total time";
            // 
            // textBox306
            // 
            this.textBox306.Name = "textBox306";
            // At 3.61 cm, this is the widest cell of the textBox303 set. Its caption repeats
            // textBox294's "Average handling time".
            this.textBox306.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.609999895095825D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox306.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox306.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox306.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox306.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox306.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox306.Style.Font.Name = "Century Gothic";
            this.textBox306.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox306.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox306.StyleName = "Normal.TableHeader";
            this.textBox306.Value = "Average handling time";
            // 
            // textBox307
            // 
            this.textBox307.Name = "textBox307";
            // The width and caption match textBox295 exactly (3.16 cm, "Average parked time").
            // Resizing one without the other breaks that pairing.
            this.textBox307.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1600000858306885D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox307.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox307.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox307.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox307.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox307.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox307.Style.Font.Name = "Century Gothic";
            this.textBox307.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox307.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox307.StyleName = "Normal.TableHeader";
            this.textBox307.Value = "Average parked time";
            // 
            // textBox308
            // 
            this.textBox308.Name = "textBox308";
            // The last cell of the textBox303 set, at 2.938 cm. It closes the 19.106 cm total
            // worked out at textBox303.
            this.textBox308.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.937999963760376D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox308.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox308.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox308.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox308.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox308.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox308.Style.Font.Name = "Century Gothic";
            this.textBox308.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox308.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox308.StyleName = "Normal.TableHeader";
            this.textBox308.Value = "Average per hour";
            // 
            // textBox327
            // 
            this.textBox327.Name = "textBox327";
            // textBox327, textBox324, textBox328 and textBox329 form a second caption set. Their
            // widths add up to 5.763 + 3.884 + 4.804 + 4.8 = 19.251 cm, with the employee column
            // the widest at 5.763 cm.
            this.textBox327.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.763000011444092D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox327.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox327.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox327.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox327.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox327.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox327.Style.Font.Name = "Century Gothic";
            this.textBox327.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox327.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox327.StyleName = "Normal.TableHeader";
            this.textBox327.Value = "Employee";
            // 
            // textBox324
            // 
            this.textBox324.Name = "textBox324";
            // Unlike its siblings, this cell sets no Default border values, no font name and no
            // alignment. Those come from the Normal.TableHeader style or the item defaults. Only
            // the bottom border, background and left padding are forced here.
            this.textBox324.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.884000062942505D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox324.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox324.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox324.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox324.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox324.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox324.StyleName = "Normal.TableHeader";
            // The caption stays plain text because it has no leading "=". Like the other captions,
            // it carries no data.
            this.textBox324.Value = "Handled email count";
            // 
            // textBox328
            // 
            this.textBox328.Name = "textBox328";
            // The width is 4.804 cm, almost equal to textBox329's 4.8 cm. The two handling-rate
            // captions therefore get near-equal columns.
            this.textBox328.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.803999900817871D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox328.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox328.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox328.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox328.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox328.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox328.Style.Font.Name = "Century Gothic";
            this.textBox328.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox328.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox328.StyleName = "Normal.TableHeader";
            this.textBox328.Value = "Handling per hours";
            // 
            // textBox329
            // 
            this.textBox329.Name = "textBox329";
            // The width is 4.8 cm. Styling follows the left-aligned, 0.1 inch padded pattern used
            // by the textBox294 to textBox329 cells.
            this.textBox329.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.800000190734863D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox329.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox329.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox329.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox329.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox329.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox329.Style.Font.Name = "Century Gothic";
            this.textBox329.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox329.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox329.StyleName = "Normal.TableHeader";
            this.textBox329.Value = "Handling per seconds";
            // 
            // textBox100
            // 
            this.textBox100.Name = "textBox100";
            // From here on the header cells switch to centred text and set no left padding.
            // Centring does not need an inset. The cell is 3.466 cm wide.
            this.textBox100.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4660000801086426D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox100.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox100.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox100.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox100.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox100.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox100.Style.Font.Name = "Century Gothic";
            this.textBox100.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox100.StyleName = "Normal.TableHeader";
            this.textBox100.Value = "Total received";
            // 
            // textBox101
            // 
            this.textBox101.Name = "textBox101";
            // The width is 3.347 cm. Together with textBox100 and textBox315, the three received,
            // handled and pending captions span 3.466 + 3.347 + 2.931 = 9.744 cm.
            this.textBox101.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3469998836517334D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox101.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox101.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox101.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox101.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox101.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox101.Style.Font.Name = "Century Gothic";
            this.textBox101.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox101.StyleName = "Normal.TableHeader";
            this.textBox101.Value = "Total handled";
            // 
            // textBox315
            // 
            this.textBox315.Name = "textBox315";
            // The width is 2.931 cm, the narrowest of the three total-count captions. Its styling
            // is otherwise identical to textBox100 and textBox101.
            this.textBox315.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.930999994277954D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox315.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox315.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox315.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox315.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox315.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox315.Style.Font.Name = "Century Gothic";
            this.textBox315.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox315.StyleName = "Normal.TableHeader";
            this.textBox315.Value = "Total pending";
            // 
            // textBox345
            // 
            this.textBox345.Name = "textBox345";
            // At 4.345 cm, this cell is wider than the count captions around it. It uses the same
            // centred style.
            this.textBox345.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.34499979019165D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox345.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox345.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox345.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox345.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox345.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox345.Style.Font.Name = "Century Gothic";
            this.textBox345.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox345.StyleName = "Normal.TableHeader";
            this.textBox345.Value = "Total Session";
            // 
            // textBox347
            // 
            this.textBox347.Name = "textBox347";
            // textBox347 to textBox351 show the literal words "Column1" to "Column5", because
            // their values are plain text. Their widths add up to 3.068 + 3.01 + 3.058 + 2.768 +
            // 3.079 = 14.983 cm.
            this.textBox347.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.068000078201294D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox347.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox347.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox347.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox347.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox347.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox347.Style.Font.Name = "Century Gothic";
            this.textBox347.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox347.StyleName = "Normal.TableHeader";
            this.textBox347.Value = "Column1";
            // 
            // textBox348
            // 
            this.textBox348.Name = "textBox348";
            // The width is 3.01 cm. Styling is the same centred, lavender, bottom-ruled pattern as
            // the other cells in this run.
            this.textBox348.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.009999990463257D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox348.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox348.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox348.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox348.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox348.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox348.Style.Font.Name = "Century Gothic";
            this.textBox348.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox348.StyleName = "Normal.TableHeader";
            this.textBox348.Value = "Column2";
            // 
            // textBox349
            // 
            this.textBox349.Name = "textBox349";
            // The width is 3.058 cm. Only the caption text and width separate this cell from
            // textBox347 and textBox348.
            this.textBox349.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.058000087738037D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox349.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox349.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox349.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox349.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox349.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox349.Style.Font.Name = "Century Gothic";
            this.textBox349.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox349.StyleName = "Normal.TableHeader";
            this.textBox349.Value = "Column3";
            // 
            // textBox350
            // 
            this.textBox350.Name = "textBox350";
            // The width is 2.768 cm, the narrowest of the Column1 to Column5 cells.
            this.textBox350.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7679998874664307D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox350.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox350.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox350.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox350.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox350.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox350.Style.Font.Name = "Century Gothic";
            this.textBox350.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox350.StyleName = "Normal.TableHeader";
            this.textBox350.Value = "Column4";
            // 
            // textBox351
            // 
            this.textBox351.Name = "textBox351";
            // The width is 3.079 cm, the last of the Column1 to Column5 cells.
            this.textBox351.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0789999961853027D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox351.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox351.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox351.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox351.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox351.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox351.Style.Font.Name = "Century Gothic";
            this.textBox351.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox351.StyleName = "Normal.TableHeader";
            this.textBox351.Value = "Column5";
            // 
            // textBox360
            // 
            this.textBox360.Name = "textBox360";
            // textBox360 to textBox366 form a seven-caption set. A 4.9 cm session column is
            // followed by six cells of about 2.2 to 2.6 cm. The total is 4.9 + 2.585 + 2.239 +
            // 2.286 + 2.282 + 2.307 + 2.37 = 18.969 cm.
            this.textBox360.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.900000095367432D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox360.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox360.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox360.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox360.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox360.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox360.Style.Font.Name = "Century Gothic";
            this.textBox360.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox360.StyleName = "Normal.TableHeader";
            this.textBox360.Value = "Total session";
            // 
            // textBox361
            // 
            this.textBox361.Name = "textBox361";
            // The width is 2.585 cm. The caption keeps "INBOX" in capitals as literal text.
            this.textBox361.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5850000381469727D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox361.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox361.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox361.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox361.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox361.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox361.Style.Font.Name = "Century Gothic";
            this.textBox361.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox361.StyleName = "Normal.TableHeader";
            this.textBox361.Value = "Time in INBOX";
            // 
            // textBox362
            // 
            this.textBox362.Name = "textBox362";
            // The width is 2.239 cm, the narrowest of this set. Longer captions such as "Within
            // Service level" need the cell's text wrapping inside the fixed 0.762 cm height.
            this.textBox362.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.239000082015991D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox362.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox362.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox362.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox362.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox362.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox362.Style.Font.Name = "Century Gothic";
            this.textBox362.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox362.StyleName = "Normal.TableHeader";
            this.textBox362.Value = "Within Service level";
            // 
            // textBox363
            // 
            this.textBox363.Name = "textBox363";
            // The width is 2.286 cm. The capitalisation of "service level" differs from textBox362
            // because each caption is typed separately.
            this.textBox363.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2860000133514404D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox363.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox363.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox363.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox363.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox363.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox363.Style.Font.Name = "Century Gothic";
            this.textBox363.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox363.StyleName = "Normal.TableHeader";
            this.textBox363.Value = "Outside service level";
            // 
            // textBox364
            // 
            this.textBox364.Name = "textBox364";
            // The width is 2.282 cm. Styling matches the other centred cells.
            this.textBox364.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2820000648498535D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox364.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox364.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox364.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox364.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox364.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox364.Style.Font.Name = "Century Gothic";
            this.textBox364.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox364.StyleName = "Normal.TableHeader";
            this.textBox364.Value = "Handling time";
            // 
            // textBox365
            // 
            this.textBox365.Name = "textBox365";
            // The "(HH:MM:SS)" is part of the caption only. This box does not format any duration;
            // that is up to whatever cell shows the value.
            this.textBox365.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.306999921798706D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox365.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox365.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox365.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox365.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox365.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox365.Style.Font.Name = "Century Gothic";
            this.textBox365.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox365.StyleName = "Normal.TableHeader";
            this.textBox365.Value = "Parked time (HH:MM:SS)";
            // 
            // textBox366
            // 
            this.textBox366.Name = "textBox366";
            // The width is 2.37 cm, the last cell of the textBox360 set.
            this.textBox366.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.369999885559082D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.textBox366.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox366.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox366.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox366.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox366.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox366.Style.Font.Name = "Century Gothic";
            this.textBox366.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox366.StyleName = "Normal.TableHeader";
            this.textBox366.Value = "Total duration";
            // 
            // header
            // 
            this.header.Height = Telerik.Reporting.Drawing.Unit.Inch(1.4720000028610229D);
            this.header.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pnlHeaderSplitter,
            this.pnlHeader});
            this.header.Name = "header";
            // 
            // pnlHeaderSplitter
            // 
            this.pnlHeaderSplitter.Docking = Telerik.Reporting.DockingStyle.Bottom;
            this.pnlHeaderSplitter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shpHeaderLine});
            this.pnlHeaderSplitter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(3.5290000438690186D));
            this.pnlHeaderSplitter.Name = "pnlHeaderSplitter";
            // At 20.196 cm, the splitter is wider than the 19.558 cm header panel, so the rule
            // runs past the logo's right edge.
            this.pnlHeaderSplitter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.195999145507812D), Telerik.Reporting.Drawing.Unit.Cm(0.20999999344348907D));
            // 
            // shpHeaderLine
            // 
            this.shpHeaderLine.Docking = Telerik.Reporting.DockingStyle.Top;
            this.shpHeaderLine.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.shpHeaderLine.Name = "shpHeaderLine";
            // LineDirection.EW draws the line west to east, giving a horizontal rule across the
            // line item's full width.
            this.shpHeaderLine.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shpHeaderLine.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.195999145507812D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            // The colour is RGB 191,191,191, a mid grey, drawn at 2 points wide. The line's
            // Style.Color sets the stroke; no background is set on it.
            this.shpHeaderLine.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.shpHeaderLine.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Point(2D);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pnlLogo,
            this.pnlTitle});
            // The header panel is not docked, so its location at 0,0 is used as given. Its 1.299
            // inch height leaves about 1.472 − 1.299 − 0.083 = 0.09 inch between it and the
            // splitter.
            this.pnlHeader.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(1.2990000247955322D));
            // 
            // pnlLogo
            // 
            this.pnlLogo.Docking = Telerik.Reporting.DockingStyle.Right;
            this.pnlLogo.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.customerLogoPictureBox});
            this.pnlLogo.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.559999942779541D), Telerik.Reporting.Drawing.Unit.Inch(1.2990000247955322D));
            // 
            // customerLogoPictureBox
            // 
            this.customerLogoPictureBox.Docking = Telerik.Reporting.DockingStyle.Right;
            this.customerLogoPictureBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.customerLogoPictureBox.Name = "customerLogoPictureBox";
            this.customerLogoPictureBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.559999942779541D), Telerik.Reporting.Drawing.Unit.Inch(1.2990000247955322D));
            // 
            // pnlTitle
            // 
            this.pnlTitle.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox95,
            this.txtDepartmentTitle,
            this.subTitleTextBox,
            this.textLocationName,
            this.txtLocalGroupTitle,
            this.txtUserRoleTitle});
            // The title panel starts 0.1 inch down and is 1.199 inch tall. Its bottom is at 0.1 +
            // 1.199 = 1.299 inch, flush with the header panel's bottom.
            this.pnlTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D));
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(16.024999618530273D), Telerik.Reporting.Drawing.Unit.Inch(1.1990000009536743D));
            // 
            // textBox95
            // 
            this.textBox95.Docking = Telerik.Reporting.DockingStyle.Top;
            this.textBox95.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.textBox95.Name = "textBox95";
            this.textBox95.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(16.024999618530273D), Telerik.Reporting.Drawing.Unit.Inch(0.36700001358985901D));
            // The title is RGB 0,112,192 at 16 points, aligned to the bottom of its box, so the
            // text sits just above the location line below it.
            this.textBox95.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(112)))), ((int)(((byte)(192)))));
            this.textBox95.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(16D);
            this.textBox95.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The leading "=" makes the whole value an expression. The box shows the Title report
            // parameter's value instead of literal text.
            this.textBox95.Value = "= Parameters.Title.Value";
            // 
            // txtDepartmentTitle
            // 
            this.txtDepartmentTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.027000000700354576D), Telerik.Reporting.Drawing.Unit.Cm(1.7109999656677246D));
            this.txtDepartmentTitle.Name = "txtDepartmentTitle";
            this.txtDepartmentTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.947999954223633D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            this.txtDepartmentTitle.Style.Color = System.Drawing.Color.Firebrick;
            this.txtDepartmentTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.txtDepartmentTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.txtDepartmentTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Curly braces embed an expression inside literal text. The box prints "Afdeling : "
            // followed by the Department parameter's value, with no leading "=" needed.
            this.txtDepartmentTitle.Value = "Afdeling : {Parameters.Department.Value}";
            // 
            // subTitleTextBox
            // 
            this.subTitleTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.009999999776482582D), Telerik.Reporting.Drawing.Unit.Inch(0.9240000247955322D));
            this.subTitleTextBox.Name = "subTitleTextBox";
            this.subTitleTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            // RGB 176,21,19 is the same colour used for the contacts-per-day title and rule, which
            // ties the date line to the section headings visually.
            this.subTitleTextBox.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.subTitleTextBox.Style.Font.Name = "Century Gothic";
            // The embedded call formats StartDate as a two-digit day, two-digit month and
            // four-digit year joined by hyphens, wrapped in literal parentheses. Only the start
            // date appears; no end date is shown here.
            this.subTitleTextBox.Value = "({Parameters.StartDate.Value.ToString(\"dd-MM-yyyy\")})";
            // 
            // textLocationName
            // 
            this.textLocationName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(1.0759999752044678D));
            this.textLocationName.Name = "textLocationName";
            this.textLocationName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.947999954223633D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            this.textLocationName.Style.Color = System.Drawing.Color.Firebrick;
            this.textLocationName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.textLocationName.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textLocationName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Like the department line, this is literal text with an embedded Location parameter.
            // It is coloured Firebrick at 12 points and bottom-aligned.
            this.textLocationName.Value = "Locatie : {Parameters.Location.Value}";
            // 
            // txtLocalGroupTitle
            // 
            this.txtLocalGroupTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.027000000700354576D), Telerik.Reporting.Drawing.Unit.Cm(1.7109999656677246D));
            this.txtLocalGroupTitle.Name = "txtLocalGroupTitle";
            this.txtLocalGroupTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.947999954223633D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            this.txtLocalGroupTitle.Style.Color = System.Drawing.Color.Firebrick;
            this.txtLocalGroupTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.txtLocalGroupTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.txtLocalGroupTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // This prints the LocalGroup parameter after a literal label, in the same slot and
            // style as txtDepartmentTitle.
            this.txtLocalGroupTitle.Value = "Lokale groepen : {Parameters.LocalGroup.Value}";
            // 
            // txtUserRoleTitle
            // 
            this.txtUserRoleTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.027D), Telerik.Reporting.Drawing.Unit.Cm(1.711D));
            this.txtUserRoleTitle.Name = "txtUserRoleTitle";
            this.txtUserRoleTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.948D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            this.txtUserRoleTitle.Style.Color = System.Drawing.Color.Firebrick;
            this.txtUserRoleTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.txtUserRoleTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.txtUserRoleTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The UserRole parameter is embedded after the literal label "User Rol : ". The
            // styling is identical to the other two slot boxes.
            this.txtUserRoleTitle.Value = "User Rol : {Parameters.UserRole.Value}";
            // 
            // detail
            // 
            this.detail.Height = Telerik.Reporting.Drawing.Unit.Cm(313.5220031738281D);
            // There are nineteen panels. Collection order does not set their vertical position;
            // each panel's own Location does. Of these panels, this method configures only
            // panelContactsPerDay.
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelContactsPerDay,
            this.panelContactsPerChannel,
            this.panelContactsPerHandling,
            this.panelPhone,
            this.panelEmail,
            this.panelContactsPerQuestionAnswer,
            this.panelCallbackNotes,
            this.panelCallbackNotesAverageHandlingTime,
            this.panelCallbackFailedAttempts,
            this.panelTotalCreatedCasesDocuments,
            this.panelPopularProducts,
            this.panelHandlingTimeCounter,
            this.panelPopularFaq,
            this.panelEmployeeSummary,
            this.panelPopularThemepage,
            this.socialMediaPanel,
            this.panelEmployeeProductivitySummary,
            this.panel1,
            this.panelPopularTags});
            this.detail.Name = "detail";
            this.detail.PageBreak = Telerik.Reporting.PageBreak.None;
            // A white background is set on the section itself, so areas between panels render
            // white regardless of the page style.
            this.detail.Style.BackgroundColor = System.Drawing.Color.White;
            // 
            // panelContactsPerDay
            // 
            this.panelContactsPerDay.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtContactsPerDayDescription,
            this.txtContactsPerDayTitle,
            this.shape1,
            this.grphContactsPerDay,
            this.tblContactsPerDay,
            this.txtTotalContactHistories_Day});
            // The panel sits at the top-left of the detail section and measures 19.571 by 7.366
            // cm. That holds its title, rule, description, chart, table and total box.
            this.panelContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.panelContactsPerDay.Name = "panelContactsPerDay";
            this.panelContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.570999145507812D), Telerik.Reporting.Drawing.Unit.Cm(7.366000175476074D));
            // The panel starts hidden. In Telerik, a hidden container hides everything inside it,
            // so all six child items render only if this flag is turned on.
            this.panelContactsPerDay.Style.Visible = false;
            // 
            // txtContactsPerDayDescription
            // 
            this.txtContactsPerDayDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.23800000548362732D), Telerik.Reporting.Drawing.Unit.Cm(0.9789999723434448D));
            this.txtContactsPerDayDescription.Name = "txtContactsPerDayDescription";
            this.txtContactsPerDayDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.049999237060547D), Telerik.Reporting.Drawing.Unit.Cm(0.7990000247955322D));
            this.txtContactsPerDayDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerDayDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The Dutch text tells readers the chart shows contacts spread over the weekdays, with
            // a red line for this year's average per weekday. This method sets only the text; it
            // draws no such line itself.
            this.txtContactsPerDayDescription.Value = "Deze grafiek toont de verdeling van de contacten over de weekdagen. De rode lijn to" +
                "ont het gemiddelde aantal contacten op de betreffende dag van dit jaar.";
            // 
            // txtContactsPerDayTitle
            // 
            this.txtContactsPerDayTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09399999678134918D), Telerik.Reporting.Drawing.Unit.Inch(0.08299999684095383D));
            this.txtContactsPerDayTitle.Name = "txtContactsPerDayTitle";
            this.txtContactsPerDayTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.474999904632568D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            this.txtContactsPerDayTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerDayTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            // Strikeout and underline are set to false explicitly, so neither appears even if a
            // style in the sheet turns one on.
            this.txtContactsPerDayTitle.Style.Font.Strikeout = false;
            this.txtContactsPerDayTitle.Style.Font.Underline = false;
            this.txtContactsPerDayTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtContactsPerDayTitle.Value = "Contacts per day";
            // 
            // shape1
            // 
            this.shape1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951D));
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07199999690055847D));
            // For a line shape, Style.Color sets the stroke, so the rule is drawn in the title's
            // RGB 176,21,19. The AppWorkspace background colour sits behind it.
            this.shape1.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape1.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // grphContactsPerDay
            // 
            this.grphContactsPerDay.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerDay"));
        }
    }
}
