/*
 * Sets the size, colours, borders, fonts, alignment and displayed value of a fixed list of
 * LocationQuarterlyReport text boxes, in one straight run with no branches or data lookups. Two
 * kinds of box are set up. The first are 1.1-inch cells whose value is a data-field expression:
 * Location on a lavender fill, and Period with a dotted bottom rule. The second are fixed-text
 * column captions with the lavender fill, a dotted light gray bottom rule, the Century Gothic font
 * and the Normal.TableHeader style name. The captions come in runs whose members share one height,
 * each run covering one subject: question/answer totals, handling times, phone and email sessions,
 * and per-employee figures by question, product name and themepage name. The method only writes to
 * fields of the partial class, so those text box fields must already hold instances when it runs.
 */
namespace Dorneno.Kcs.Reports.Native
{
    #region Designer generated code

    public partial class LocationQuarterlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Every statement assigns a constant to a property of an existing text box field, so the
        /// method returns nothing and makes no decisions; calling it twice leaves the same state as
        /// calling it once. Each textBoxN field is dereferenced directly. A field that is still
        /// null at call time throws NullReferenceException at its first assignment and leaves every
        /// later box unconfigured. Nothing here places the boxes in a section or table; the method
        /// only shapes their look and content.
        /// </summary>
        private void InitializeEmployeeSummaryCallbackAndQuestionTableHeaders()
        {
            //
            // textBox56
            //
            this.textBox56.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.21453857421875D));
            // The width on the line above, 1.100000023841858 inch, is 1.1 rounded to single
            // precision, so the box is in effect 1.1 inches (2.794 cm) wide; its height of
            // 0.21453857421875 inch is about 0.545 cm. The lavender fill set here is the same
            // colour used by the column captions further down.
            this.textBox56.Style.BackgroundColor = System.Drawing.Color.Lavender;
            // A fixed 10 pt size is set on each Location cell. The Period cells differ: textBox58
            // and textBox61 set no size at all, while textBox66 and textBox73 force 9 pt, so
            // restyling one Location/Period pair means checking all four pairs.
            this.textBox56.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            // Middle alignment centres the text vertically in the 0.2145-inch height. 10 pt is
            // 10/72, about 0.139 inch, so roughly 0.076 inch of slack is split above and below the
            // glyphs.
            this.textBox56.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The leading equals sign makes the value an expression evaluated against the data
            // item in scope when the box renders, not literal text. Fields.Location reads the
            // field of that exact name, so the bound data must expose a Location field or the
            // expression cannot be evaluated. Without the equals sign the box would print the
            // characters Fields.Location as they stand.
            this.textBox56.Value = "= Fields.Location";
            //
            // textBox58
            //
            this.textBox58.Name = "textBox58";
            // A height of 0.185546875 inch stacks with textBox56's 0.21453857421875 inch to
            // 0.40008544921875 inch, about 0.4 inch. The other Location/Period pairs give nearly
            // the same total, 0.21449220180511475 + 0.18550677597522736 ≈ 0.39999898 inch, so
            // changing one height of a pair changes that total.
            this.textBox58.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.185546875D));
            this.textBox58.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            // With the default border colour transparent, every side that has no colour of its own
            // stays invisible. Only the bottom, which gets LightGray on the line above and Dotted
            // on the line after next, draws a visible line. BorderStyle.Default is not set on the
            // Period cells, so their rule depends on the Bottom style alone.
            this.textBox58.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox58.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox58.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // This follows the same expression pattern as the Location cell. Fields.Period is
            // resolved against the current data item, so the text shown depends entirely on the
            // bound data and nothing in this method.
            this.textBox58.Value = "= Fields.Period";
            //
            // textBox59
            //
            this.textBox59.Name = "textBox59";
            // textBox59 repeats textBox56's settings except for a height of 0.21449220180511475
            // inch. That is about 0.000046 inch (roughly 1.2 micrometres) shorter, so the Location
            // cells are in effect the same size.
            this.textBox59.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.21449220180511475D));
            this.textBox59.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox59.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox59.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Four boxes bind this same field: textBox56, textBox59, textBox63 and textBox71. If
            // the data field is renamed, each of those Value strings has to change with it.
            this.textBox59.Value = "= Fields.Location";
            //
            // textBox61
            //
            this.textBox61.Name = "textBox61";
            this.textBox61.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.18550677597522736D));
            this.textBox61.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox61.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox61.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox61.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Four boxes likewise bind Fields.Period: textBox58, textBox61, textBox66 and
            // textBox73. A rename of that field touches each of them.
            this.textBox61.Value = "= Fields.Period";
            //
            // textBox63
            //
            this.textBox63.Name = "textBox63";
            this.textBox63.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.21449220180511475D));
            this.textBox63.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox63.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox63.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox63.Value = "= Fields.Location";
            //
            // textBox66
            //
            this.textBox66.Name = "textBox66";
            this.textBox66.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.18550677597522736D));
            this.textBox66.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox66.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox66.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            // Here 9 pt sits against 10 pt on the neighbouring Location box. Only this pair and
            // textBox71/textBox73 carry the fixed 10 pt / 9 pt contrast, because textBox58 and
            // textBox61 leave their size unset.
            this.textBox66.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.textBox66.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox66.Value = "= Fields.Period";
            //
            // textBox165
            //
            this.textBox165.Name = "textBox165";
            // Caption sizes switch from inches to centimetres here. textBox165, textBox166 and
            // textBox167 share a height of 0.92945903539657593 cm (about 0.366 inch). Their widths
            // add to 12.4756 + 3.2206 + 3.6404 ≈ 19.337 cm, and this first box takes almost two
            // thirds of that.
            this.textBox165.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.475570678710938D), Telerik.Reporting.Drawing.Unit.Cm(0.92945903539657593D));
            this.textBox165.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox165.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox165.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox165.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            // Default style Solid combined with default colour Transparent means the top, left and
            // right sides are solid lines drawn in a transparent colour, so they do not show. The
            // bottom overrides both style and colour to give a dotted light gray rule. Removing
            // the transparent default colour would expose the three solid sides.
            this.textBox165.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            // The font is requested by name. Every caption box in this method sets the same
            // Century Gothic name, while the Location and Period cells set none, so a font change
            // for the captions has to be repeated on each of them.
            this.textBox165.Style.Font.Name = "Century Gothic";
            // Padding of 0.10000000149011612 inch is 0.1 inch (0.254 cm) at single precision. On
            // this left-aligned caption it keeps the text a quarter of a centimetre off the cell's
            // left edge.
            this.textBox165.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox165.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            // Normal.TableHeader names a style sheet rule. The Style properties assigned directly
            // in this block apply on top of it, so editing only the named style will not change
            // any value that is set here.
            this.textBox165.StyleName = "Normal.TableHeader";
            // This is a plain string with no leading equals sign, so it prints literally, slash
            // included.
            this.textBox165.Value = "Question / Answer";
            //
            // textBox166
            //
            this.textBox166.Name = "textBox166";
            this.textBox166.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2206313610076904D), Telerik.Reporting.Drawing.Unit.Cm(0.92945903539657593D));
            this.textBox166.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox166.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox166.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox166.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox166.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox166.Style.Font.Name = "Century Gothic";
            this.textBox166.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            // Centred text in a box with 0.1 inch (0.254 cm) left padding is centred within the
            // width that remains. Here that places it about 0.127 cm right of the box's true
            // centre. textBox167, textBox113, textBox111 and textBox124 have the same
            // centred-plus-padding combination.
            this.textBox166.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox166.StyleName = "Normal.TableHeader";
            this.textBox166.Value = "Total";
            //
            // textBox167
            //
            this.textBox167.Name = "textBox167";
            this.textBox167.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.640416383743286D), Telerik.Reporting.Drawing.Unit.Cm(0.92945903539657593D));
            this.textBox167.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox167.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox167.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox167.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox167.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox167.Style.Font.Name = "Century Gothic";
            this.textBox167.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox167.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox167.StyleName = "Normal.TableHeader";
            this.textBox167.Value = "Percentage";
            //
            // textBox79
            //
            this.textBox79.Name = "textBox79";
            // The handling-time captions start here. Five boxes, textBox79 to textBox83, share a
            // height of 0.93784797191619873 cm, which is 0.0084 cm taller than the question/answer
            // captions. Their widths are 3.8226 + 3.8205 + 3.8205 + 3.8205 + 3.6601 ≈ 18.944 cm.
            this.textBox79.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.8225793838500977D), Telerik.Reporting.Drawing.Unit.Cm(0.93784797191619873D));
            this.textBox79.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox79.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox79.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox79.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox79.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox79.Style.Font.Name = "Century Gothic";
            // Unlike the question/answer captions, this run sets no left padding, so its centred
            // text sits at the true centre of each cell.
            this.textBox79.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox79.StyleName = "Normal.TableHeader";
            this.textBox79.Value = "Location";
            //
            // textBox80
            //
            this.textBox80.Name = "textBox80";
            // textBox80, textBox81 and textBox82 use the identical width of 3.820521116256714 cm.
            // textBox79 is about 0.002 cm wider and textBox83 about 0.160 cm narrower.
            this.textBox80.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521116256714D), Telerik.Reporting.Drawing.Unit.Cm(0.93784797191619873D));
            this.textBox80.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox80.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox80.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox80.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox80.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox80.Style.Font.Name = "Century Gothic";
            this.textBox80.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox80.StyleName = "Normal.TableHeader";
            this.textBox80.Value = "Average handling time";
            //
            // textBox81
            //
            this.textBox81.Name = "textBox81";
            this.textBox81.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521116256714D), Telerik.Reporting.Drawing.Unit.Cm(0.93784797191619873D));
            this.textBox81.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox81.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox81.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox81.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox81.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox81.Style.Font.Name = "Century Gothic";
            this.textBox81.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox81.StyleName = "Normal.TableHeader";
            this.textBox81.Value = "Handled within standard time";
            //
            // textBox82
            //
            this.textBox82.Name = "textBox82";
            this.textBox82.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521116256714D), Telerik.Reporting.Drawing.Unit.Cm(0.93784797191619873D));
            this.textBox82.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox82.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox82.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox82.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox82.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox82.Style.Font.Name = "Century Gothic";
            this.textBox82.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox82.StyleName = "Normal.TableHeader";
            // These captions are literal strings, so any change of wording is made directly in the
            // Value assignment. Nothing in this method looks them up or translates them.
            this.textBox82.Value = "Handled outside standard time";
            //
            // textBox83
            //
            this.textBox83.Name = "textBox83";
            this.textBox83.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.66011905670166D), Telerik.Reporting.Drawing.Unit.Cm(0.93784797191619873D));
            this.textBox83.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox83.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox83.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox83.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox83.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox83.Style.Font.Name = "Century Gothic";
            this.textBox83.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox83.StyleName = "Normal.TableHeader";
            this.textBox83.Value = "Total handled";
            //
            // textBox71
            //
            this.textBox71.Name = "textBox71";
            this.textBox71.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.21449220180511475D));
            this.textBox71.Style.BackgroundColor = System.Drawing.Color.Lavender;
            // textBox71 and textBox73 repeat the Location/Period pair with the same 10 pt / 9 pt
            // sizes as textBox63/textBox66. Their heights stack to 0.21449220 + 0.18550678 ≈ 0.4
            // inch like the other pairs.
            this.textBox71.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox71.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox71.Value = "= Fields.Location";
            //
            // textBox73
            //
            this.textBox73.Name = "textBox73";
            this.textBox73.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.18550677597522736D));
            this.textBox73.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox73.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox73.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox73.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.textBox73.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox73.Value = "= Fields.Period";
            //
            // textBox98
            //
            this.textBox98.Name = "textBox98";
            // The phone and email session captions start here. Eight boxes share a height of
            // 0.76200056076049805 cm, which is 0.3 inch (0.762 cm) to within single precision.
            // Their widths add to about 18.997 cm: 2.5484 + 3 × 2.5470 + 2.4401 + 3 × 2.1225.
            this.textBox98.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.548401355743408D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
            this.textBox98.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox98.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox98.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox98.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox98.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox98.Style.Font.Name = "Century Gothic";
            this.textBox98.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox98.StyleName = "Normal.TableHeader";
            // The boxes in this run are set up in the order textBox98, 99, 100, 101, 102, 107,
            // 105, 103. The numbers in the names do not follow the caption order, so find a column
            // by its caption text, not by its number.
            this.textBox98.Value = "Location";
            //
            // textBox99
            //
            this.textBox99.Name = "textBox99";
            this.textBox99.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
            this.textBox99.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox99.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox99.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox99.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox99.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox99.Style.Font.Name = "Century Gothic";
            this.textBox99.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox99.StyleName = "Normal.TableHeader";
            this.textBox99.Value = "No of phone sessions";
            //
            // textBox100
            //
            this.textBox100.Name = "textBox100";
            this.textBox100.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
            this.textBox100.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox100.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox100.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox100.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox100.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox100.Style.Font.Name = "Century Gothic";
            this.textBox100.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox100.StyleName = "Normal.TableHeader";
            this.textBox100.Value = "Direct handled phone calls";
            //
            // textBox101
            //
            this.textBox101.Name = "textBox101";
            this.textBox101.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.547029495239258D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
            this.textBox101.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox101.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox101.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox101.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox101.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox101.Style.Font.Name = "Century Gothic";
            this.textBox101.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox101.StyleName = "Normal.TableHeader";
            this.textBox101.Value = "Transferred phone calls";
            //
            // textBox102
            //
            this.textBox102.Name = "textBox102";
            // At 2.4401 cm this box is about 0.107 cm narrower than the three phone-count captions
            // before it, yet it holds the longest caption of the phone captions.
            this.textBox102.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4400951862335205D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
            this.textBox102.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox102.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox102.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox102.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox102.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox102.Style.Font.Name = "Century Gothic";
            this.textBox102.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox102.StyleName = "Normal.TableHeader";
            // The (mm:ss) in the caption is text only. Nothing in this method formats a duration
            // into minutes and seconds.
            this.textBox102.Value = "Average session duration (mm:ss)";
            //
            // textBox107
            //
            this.textBox107.Name = "textBox107";
            // The three email captions, textBox107, textBox105 and textBox103, share a width of
            // about 2.1225 cm; textBox107 differs from the other two only in the seventh decimal
            // place.
            this.textBox107.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1224663257598877D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
            this.textBox107.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox107.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox107.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox107.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox107.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox107.Style.Font.Name = "Century Gothic";
            this.textBox107.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox107.StyleName = "Normal.TableHeader";
            this.textBox107.Value = "No of email sessions";
            //
            // textBox105
            //
            this.textBox105.Name = "textBox105";
            this.textBox105.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.122466564178467D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
            this.textBox105.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox105.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox105.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox105.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox105.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox105.Style.Font.Name = "Century Gothic";
            this.textBox105.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox105.StyleName = "Normal.TableHeader";
            this.textBox105.Value = "Average duration of an e-mail";
            //
            // textBox103
            //
            this.textBox103.Name = "textBox103";
            this.textBox103.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.122466564178467D), Telerik.Reporting.Drawing.Unit.Cm(0.76200056076049805D));
            this.textBox103.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox103.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox103.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox103.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox103.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox103.Style.Font.Name = "Century Gothic";
            this.textBox103.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox103.StyleName = "Normal.TableHeader";
            this.textBox103.Value = "No of callback notes created";
            //
            // textBox148
            //
            this.textBox148.Name = "textBox148";
            // The per-employee question captions start here. Eight boxes share a height of
            // 0.75956040620803833 cm, about 0.0024 cm under the 0.762 cm of the session captions.
            // Their widths total about 19.333 cm: 2.8681 + 4.1800 + 1.8942 + 2.3380 + 2.0047 +
            // 1.7828 + 2.0667 + 2.1986. The boxes are set up in the order textBox148, 149, 113,
            // 150 to 154.
            this.textBox148.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.868089437484741D), Telerik.Reporting.Drawing.Unit.Cm(0.75956040620803833D));
            this.textBox148.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox148.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox148.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox148.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox148.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox148.Style.Font.Name = "Century Gothic";
            this.textBox148.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            // In each employee run, the first two captions (Employee and a name column) are the
            // only left-aligned ones with 0.1 inch padding, and the counts and percentages after
            // them are centred. textBox134/textBox135 and textBox122/textBox123 repeat this
            // pattern.
            this.textBox148.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox148.StyleName = "Normal.TableHeader";
            this.textBox148.Value = "Employee";
            //
            // textBox149
            //
            this.textBox149.Name = "textBox149";
            this.textBox149.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.179976463317871D), Telerik.Reporting.Drawing.Unit.Cm(0.75956040620803833D));
            this.textBox149.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox149.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox149.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox149.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox149.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox149.Style.Font.Name = "Century Gothic";
            this.textBox149.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox149.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox149.StyleName = "Normal.TableHeader";
            // At 4.1800 cm this caption is the widest in its run. The product and themepage runs
            // give their matching name captions 4.3965 cm and 4.4483 cm.
            this.textBox149.Value = "Question";
            //
            // textBox113
            //
            this.textBox113.Name = "textBox113";
            this.textBox113.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.8941664695739746D), Telerik.Reporting.Drawing.Unit.Cm(0.75956040620803833D));
            this.textBox113.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox113.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox113.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox113.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox113.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox113.Style.Font.Name = "Century Gothic";
            this.textBox113.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox113.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox113.StyleName = "Normal.TableHeader";
            this.textBox113.Value = "Total";
            //
            // textBox150
            //
            this.textBox150.Name = "textBox150";
            this.textBox150.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.338041067123413D), Telerik.Reporting.Drawing.Unit.Cm(0.75956040620803833D));
            this.textBox150.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox150.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox150.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox150.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox150.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox150.Style.Font.Name = "Century Gothic";
            this.textBox150.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox150.StyleName = "Normal.TableHeader";
            this.textBox150.Value = "Direct handling";
            //
            // textBox151
            //
            this.textBox151.Name = "textBox151";
            this.textBox151.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.004723310470581D), Telerik.Reporting.Drawing.Unit.Cm(0.75956040620803833D));
            this.textBox151.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox151.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox151.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox151.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox151.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox151.Style.Font.Name = "Century Gothic";
            this.textBox151.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox151.StyleName = "Normal.TableHeader";
            this.textBox151.Value = "Transfer";
            //
            // textBox152
            //
            this.textBox152.Name = "textBox152";
            this.textBox152.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7827696800231934D), Telerik.Reporting.Drawing.Unit.Cm(0.75956040620803833D));
            this.textBox152.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox152.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox152.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox152.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox152.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox152.Style.Font.Name = "Century Gothic";
            this.textBox152.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox152.StyleName = "Normal.TableHeader";
            // The caption is written as one word, Callbacknote, and the same spelling appears in
            // textBox138 and textBox155, so a wording change here has two twins to update.
            this.textBox152.Value = "Callbacknote";
            //
            // textBox153
            //
            this.textBox153.Name = "textBox153";
            this.textBox153.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.066739559173584D), Telerik.Reporting.Drawing.Unit.Cm(0.75956040620803833D));
            this.textBox153.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox153.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox153.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox153.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox153.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox153.Style.Font.Name = "Century Gothic";
            this.textBox153.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox153.StyleName = "Normal.TableHeader";
            this.textBox153.Value = "Percentage direct handling (%)";
            //
            // textBox154
            //
            this.textBox154.Name = "textBox154";
            this.textBox154.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1986186504364014D), Telerik.Reporting.Drawing.Unit.Cm(0.75956040620803833D));
            this.textBox154.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox154.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox154.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox154.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox154.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox154.Style.Font.Name = "Century Gothic";
            this.textBox154.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox154.StyleName = "Normal.TableHeader";
            this.textBox154.Value = "Average session duration (mm:ss)";
            //
            // textBox134
            //
            this.textBox134.Name = "textBox134";
            // The per-employee product captions start here. Most of them are 0.75956028699874878
            // cm high, while textBox135 and textBox111 are 0.75956046581268311 cm, a difference of
            // about 0.0000002 cm. The widths are 2.5671 + 4.3965 + 2.0 + 2.3154 + 2.0594 + 1.6857
            // + 2.0248 + 2.2577 ≈ 19.307 cm.
            this.textBox134.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.567063808441162D), Telerik.Reporting.Drawing.Unit.Cm(0.75956028699874878D));
            this.textBox134.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox134.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox134.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox134.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox134.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox134.Style.Font.Name = "Century Gothic";
            this.textBox134.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox134.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox134.StyleName = "Normal.TableHeader";
            this.textBox134.Value = "Employee";
            //
            // textBox135
            //
            this.textBox135.Name = "textBox135";
            this.textBox135.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.396544456481934D), Telerik.Reporting.Drawing.Unit.Cm(0.75956046581268311D));
            this.textBox135.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox135.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox135.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox135.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox135.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox135.Style.Font.Name = "Century Gothic";
            this.textBox135.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox135.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox135.StyleName = "Normal.TableHeader";
            this.textBox135.Value = "Product Name";
            //
            // textBox111
            //
            this.textBox111.Name = "textBox111";
            // At exactly 2 cm, this is the only whole-number width among the caption boxes in this
            // method.
            this.textBox111.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.75956046581268311D));
            this.textBox111.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox111.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox111.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox111.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox111.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox111.Style.Font.Name = "Century Gothic";
            this.textBox111.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox111.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox111.StyleName = "Normal.TableHeader";
            this.textBox111.Value = "Total";
            //
            // textBox136
            //
            this.textBox136.Name = "textBox136";
            this.textBox136.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3154239654541016D), Telerik.Reporting.Drawing.Unit.Cm(0.75956028699874878D));
            this.textBox136.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox136.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox136.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox136.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox136.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox136.Style.Font.Name = "Century Gothic";
            this.textBox136.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox136.StyleName = "Normal.TableHeader";
            this.textBox136.Value = "Direct handling";
            //
            // textBox137
            //
            this.textBox137.Name = "textBox137";
            this.textBox137.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0594358444213867D), Telerik.Reporting.Drawing.Unit.Cm(0.75956028699874878D));
            this.textBox137.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox137.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox137.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox137.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox137.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox137.Style.Font.Name = "Century Gothic";
            this.textBox137.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox137.StyleName = "Normal.TableHeader";
            this.textBox137.Value = "Transfer";
            //
            // textBox138
            //
            this.textBox138.Name = "textBox138";
            // At 1.6857 cm this is the narrowest caption box in the method. It is narrower than
            // its counterparts textBox152 (1.7828 cm) and textBox155 (1.7411 cm) in the other
            // employee runs.
            this.textBox138.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6856775283813477D), Telerik.Reporting.Drawing.Unit.Cm(0.75956028699874878D));
            this.textBox138.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox138.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox138.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox138.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox138.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox138.Style.Font.Name = "Century Gothic";
            this.textBox138.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox138.StyleName = "Normal.TableHeader";
            this.textBox138.Value = "Callbacknote";
            //
            // textBox139
            //
            this.textBox139.Name = "textBox139";
            this.textBox139.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.024832010269165D), Telerik.Reporting.Drawing.Unit.Cm(0.75956028699874878D));
            this.textBox139.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox139.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox139.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox139.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox139.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox139.Style.Font.Name = "Century Gothic";
            this.textBox139.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox139.StyleName = "Normal.TableHeader";
            this.textBox139.Value = "Percentage direct handling (%)";
            //
            // textBox140
            //
            this.textBox140.Name = "textBox140";
            this.textBox140.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2576889991760254D), Telerik.Reporting.Drawing.Unit.Cm(0.75956028699874878D));
            this.textBox140.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox140.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox140.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox140.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox140.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox140.Style.Font.Name = "Century Gothic";
            this.textBox140.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox140.StyleName = "Normal.TableHeader";
            this.textBox140.Value = "Average session duration (mm:ss)";
            //
            // textBox122
            //
            this.textBox122.Name = "textBox122";
            // The per-employee themepage captions start here. These boxes share a height of
            // 0.76200062036514282 cm, just above the 0.76200056 cm of the session captions. The
            // widths of the seven boxes set up here are 2.6514 + 4.4483 + 1.7090 + 2.2752 + 2.1271
            // + 1.7411 + 2.0914 ≈ 17.043 cm.
            this.textBox122.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6513967514038086D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox122.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox122.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox122.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox122.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox122.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox122.Style.Font.Name = "Century Gothic";
            this.textBox122.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox122.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox122.StyleName = "Normal.TableHeader";
            this.textBox122.Value = "Employee";
            //
            // textBox123
            //
            this.textBox123.Name = "textBox123";
            this.textBox123.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.448294639587402D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox123.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox123.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox123.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox123.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox123.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox123.Style.Font.Name = "Century Gothic";
            this.textBox123.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox123.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox123.StyleName = "Normal.TableHeader";
            this.textBox123.Value = "Themepage Name";
            //
            // textBox124
            //
            this.textBox124.Name = "textBox124";
            this.textBox124.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7089579105377197D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox124.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox124.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox124.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox124.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox124.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox124.Style.Font.Name = "Century Gothic";
            this.textBox124.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox124.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox124.StyleName = "Normal.TableHeader";
            this.textBox124.Value = "Total";
            //
            // textBox125
            //
            this.textBox125.Name = "textBox125";
            this.textBox125.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2752268314361572D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox125.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox125.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox125.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox125.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox125.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox125.Style.Font.Name = "Century Gothic";
            this.textBox125.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox125.StyleName = "Normal.TableHeader";
            // Each employee run repeats Direct handling, Transfer and Callbacknote in that order:
            // textBox150 to textBox152, textBox136 to textBox138, and textBox125, textBox131 and
            // textBox155. A caption edit in one run therefore has a twin in each of the other two.
            this.textBox125.Value = "Direct handling";
            //
            // textBox131
            //
            this.textBox131.Name = "textBox131";
            this.textBox131.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1270930767059326D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox131.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox131.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox131.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox131.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox131.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox131.Style.Font.Name = "Century Gothic";
            this.textBox131.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox131.StyleName = "Normal.TableHeader";
            this.textBox131.Value = "Transfer";
            //
            // textBox155
            //
            this.textBox155.Name = "textBox155";
            this.textBox155.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7410558462142944D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox155.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox155.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox155.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox155.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox155.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox155.Style.Font.Name = "Century Gothic";
            this.textBox155.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox155.StyleName = "Normal.TableHeader";
            this.textBox155.Value = "Callbacknote";
            //
            // textBox156
            //
            this.textBox156.Name = "textBox156";
            this.textBox156.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0913541316986084D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox156.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox156.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox156.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox156.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox156.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox156.Style.Font.Name = "Century Gothic";
            // Centred alignment completes the same fill, dotted bottom rule and Century Gothic
            // font that the other captions in this run receive.
            this.textBox156.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
        }
    }

    #endregion
}
