/*
 * Sets up the header cells of several report tables by writing properties on text box fields the
 * class already holds. Each block gives one box a name and a size in centimetres, the same header
 * look (lavender fill, borders hidden except a dotted light-gray bottom line, Century Gothic,
 * centred text, the "Normal.TableHeader" style name) and a fixed caption. The captions form rows
 * for standard compliance, call timings, weekdays, mailbox counts and durations, and answer and
 * question totals with percentages. Nothing is computed or bound to data. textBox24 gets only its
 * caption here, and textBox334 gets only its name and size.
 */
namespace Dorneno.Kcs.Reports.Native {
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report {

        /// <summary>
        /// Runs as one straight pass with no branches and no data access; its only effect is on the
        /// listed controls. Every field it touches must already hold a text box when it runs, or
        /// the first property write on that field throws a NullReferenceException.
        /// </summary>
        private void InitializeEmailPhoneAndQuestionTableHeaders() {

            // textBox24

            this.textBox24.Value = "Within standard";

            // textBox25

            this.textBox25.Name = "textBox25";
            // The box is 3.3045 cm wide and about 0.762 cm high; 0.762 cm is 0.3 inch (0.762 /
            // 2.54), the header height most boxes in this method use. The same width is used again
            // for textBox60, which is also captioned "Outside standard".
            this.textBox25.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            // Lavender fill is what marks a header here. Every fully styled box in this method
            // repeats the same colour, so a change meant for all headers has to be made in each
            // block.
            this.textBox25.Style.BackgroundColor = System.Drawing.Color.Lavender;
            // Only the bottom edge gets light gray. The other edges take their colour from the
            // Default set on the next line.
            this.textBox25.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            // With a transparent Default colour, the top, left and right edges draw nothing
            // visible, even though their style below is Solid.
            this.textBox25.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            // This dotted style and the light-gray colour above give the header its faint
            // underline, which is the only border line a reader sees.
            this.textBox25.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            // Solid is the Default style for the other three edges. Because their colour is
            // transparent, the style has no visible effect unless that colour changes.
            this.textBox25.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            // The font family is named on the box itself rather than left to inheritance, and each
            // header in this method repeats the same name.
            this.textBox25.Style.Font.Name = "Century Gothic";
            // Text is centred across the 3.3045 cm width. No vertical alignment is set in this
            // method.
            this.textBox25.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            // This ties the box to the "Normal.TableHeader" style name, while the explicit values
            // above are also written to the item's own Style.
            this.textBox25.StyleName = "Normal.TableHeader";
            // The caption is literal text. A Telerik Value that starts with "=" would be read as
            // an expression, and this one does not, so it prints exactly as written.
            this.textBox25.Value = "Outside standard";

            // textBox17

            this.textBox17.Name = "textBox17";
            // At 2.6061 cm, this is the narrowest of the three standard-compliance headers.
            // textBox61, also captioned "Total", uses the same width and height.
            this.textBox17.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6061491966247559D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox17.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox17.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox17.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox17.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox17.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox17.Style.Font.Name = "Century Gothic";
            this.textBox17.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox17.StyleName = "Normal.TableHeader";
            // This box holds only the label; it adds nothing up itself.
            this.textBox17.Value = "Total";

            // textBox87

            this.textBox87.Name = "textBox87";
            // The height here is 0.7620004 cm, against 0.7620006 cm for the boxes above. Both
            // round to 0.762 cm, so the rows line up to within a few nanometres.
            this.textBox87.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.3774547576904297D), Telerik.Reporting.Drawing.Unit.Cm(0.7620004415512085D));
            this.textBox87.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox87.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox87.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox87.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox87.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox87.Style.Font.Name = "Century Gothic";
            this.textBox87.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox87.StyleName = "Normal.TableHeader";
            // "Total count" opens eight columns that run through "Handling Time". Their widths,
            // 4.3775, 4.1590, 3.2488, 4.3775, 3.7145, 4.2225, 3.2277 and 3.6087 cm, add up to
            // about 30.94 cm.
            this.textBox87.Value = "Total count";

            // textBox70

            this.textBox70.Name = "textBox70";
            // The width is fixed at 4.1590 cm. A longer caption does not widen the column, because
            // the width is set here as a constant.
            this.textBox70.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.1589980125427246D), Telerik.Reporting.Drawing.Unit.Cm(0.7620004415512085D));
            this.textBox70.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox70.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox70.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox70.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox70.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox70.Style.Font.Name = "Century Gothic";
            this.textBox70.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox70.StyleName = "Normal.TableHeader";
            // The caption is kept exactly as written, "Forwared To BO". Editing it changes only
            // the printed label.
            this.textBox70.Value = "Forwared To BO";

            // textBox309

            this.textBox309.Name = "textBox309";
            // At 3.2488 cm wide, this is one of the two narrowest boxes in the eight-column group.
            // The other is textBox331 at 3.2277 cm.
            this.textBox309.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.248833417892456D), Telerik.Reporting.Drawing.Unit.Cm(0.7620004415512085D));
            this.textBox309.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox309.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox309.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox309.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox309.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox309.Style.Font.Name = "Century Gothic";
            this.textBox309.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox309.StyleName = "Normal.TableHeader";
            // "FTR" prints as these three letters; no expression expands it.
            this.textBox309.Value = "FTR";

            // textBox316

            this.textBox316.Name = "textBox316";
            // This box shares its 4.3775 cm width with textBox87, and the two are the widest pair
            // in the eight-column group.
            this.textBox316.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.3774547576904297D), Telerik.Reporting.Drawing.Unit.Cm(0.7620004415512085D));
            this.textBox316.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox316.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox316.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox316.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox316.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox316.Style.Font.Name = "Century Gothic";
            this.textBox316.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox316.StyleName = "Normal.TableHeader";
            // The caption names an mm:ss format, but the label only states it; this method formats
            // no value.
            this.textBox316.Value = "Calling time (mm:ss)";

            // textBox317

            this.textBox317.Name = "textBox317";
            // The width is 3.7145 cm, fifth in the running total of the group: 4.3775 + 4.1590 +
            // 3.2488 + 4.3775 + 3.7145 = 19.8773 cm so far.
            this.textBox317.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7144994735717773D), Telerik.Reporting.Drawing.Unit.Cm(0.7620004415512085D));
            this.textBox317.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox317.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox317.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox317.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox317.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox317.Style.Font.Name = "Century Gothic";
            this.textBox317.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox317.StyleName = "Normal.TableHeader";
            // Like the calling-time caption, this one names the mm:ss form as label text only.
            this.textBox317.Value = "Talking time (mm:ss)";

            // textBox318

            this.textBox318.Name = "textBox318";
            // Adding this 4.2225 cm width brings the group's running total to about 24.0998 cm.
            this.textBox318.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.222499847412109D), Telerik.Reporting.Drawing.Unit.Cm(0.7620004415512085D));
            this.textBox318.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox318.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox318.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox318.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox318.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox318.Style.Font.Name = "Century Gothic";
            this.textBox318.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox318.StyleName = "Normal.TableHeader";
            // The caption is a third time header in mm:ss, held as plain text.
            this.textBox318.Value = "Time on hold (mm:ss)";

            // textBox331

            this.textBox331.Name = "textBox331";
            // At 3.2277 cm, this is the narrowest of the eight timing-row headers. It brings the
            // running total to about 27.3274 cm.
            this.textBox331.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2276685237884521D), Telerik.Reporting.Drawing.Unit.Cm(0.7620004415512085D));
            this.textBox331.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox331.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox331.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox331.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox331.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox331.Style.Font.Name = "Century Gothic";
            this.textBox331.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox331.StyleName = "Normal.TableHeader";
            // The caption is written as "Afterwork Time" with a capital T, and it prints exactly
            // that way.
            this.textBox331.Value = "Afterwork Time (mm:ss)";

            // textBox332

            this.textBox332.Name = "textBox332";
            // This 3.6087 cm box closes the group, so the eight widths come to about 30.94 cm.
            // Widening any one of them makes that row wider by the same amount.
            this.textBox332.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6086659431457519D), Telerik.Reporting.Drawing.Unit.Cm(0.7620004415512085D));
            this.textBox332.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox332.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox332.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox332.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox332.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox332.Style.Font.Name = "Century Gothic";
            this.textBox332.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox332.StyleName = "Normal.TableHeader";
            // Last of the mm:ss captions in this group; the label text is all this box carries.
            this.textBox332.Value = "Handling Time (mm:ss)";

            // textBox59

            this.textBox59.Name = "textBox59";
            // The height returns to 0.7620006 cm, the same as textBox25 and textBox17. The width
            // is 3.7625 cm.
            this.textBox59.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7625243663787842D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox59.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox59.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox59.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox59.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox59.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox59.Style.Font.Name = "Century Gothic";
            this.textBox59.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox59.StyleName = "Normal.TableHeader";
            // This is the same caption assigned to textBox24 at the start of the method, so two
            // header rows in the report show "Within standard".
            this.textBox59.Value = "Within standard";

            // textBox60

            this.textBox60.Name = "textBox60";
            // Both width and height match textBox25 exactly, so the "Outside standard" column is
            // the same size in both places it appears.
            this.textBox60.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox60.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox60.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox60.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox60.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox60.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox60.Style.Font.Name = "Century Gothic";
            this.textBox60.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox60.StyleName = "Normal.TableHeader";
            // This caption repeats the one on textBox25.
            this.textBox60.Value = "Outside standard";

            // textBox61

            this.textBox61.Name = "textBox61";
            // The size matches textBox17, 2.6061 by 0.7620006 cm. Together, textBox59, textBox60
            // and textBox61 span 3.7625 + 3.3045 + 2.6061 = 9.6731 cm.
            this.textBox61.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.6061491966247559D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox61.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox61.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox61.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox61.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox61.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox61.Style.Font.Name = "Century Gothic";
            this.textBox61.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox61.StyleName = "Normal.TableHeader";
            // Third "Total" caption so far; each is a separate box with its own size.
            this.textBox61.Value = "Total";

            // textBox90

            this.textBox90.Name = "textBox90";
            // The height is 0.7619995 cm, a hair under 0.762. The width of 5.461 cm equals that of
            // textBox94, so the two columns split their row evenly at 10.922 cm in total.
            this.textBox90.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.4610004425048828D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            this.textBox90.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox90.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox90.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox90.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox90.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox90.Style.Font.Name = "Century Gothic";
            this.textBox90.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox90.StyleName = "Normal.TableHeader";
            // "Weekday" is a fixed label; this box lists no day names.
            this.textBox90.Value = "Weekday";

            // textBox94

            this.textBox94.Name = "textBox94";
            // This box has the same 5.461 by 0.7619995 cm size as textBox90.
            this.textBox94.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(5.4610004425048828D), Telerik.Reporting.Drawing.Unit.Cm(0.7619994878768921D));
            this.textBox94.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox94.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox94.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox94.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox94.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox94.Style.Font.Name = "Century Gothic";
            this.textBox94.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox94.StyleName = "Normal.TableHeader";
            // Another "Total" label, this one paired with the weekday column.
            this.textBox94.Value = "Total";

            // textBox233

            this.textBox233.Name = "textBox233";
            // This Mailbox header is 6.8852 by 0.7619999 cm. With Handled and the five Column
            // boxes, the row spans 6.8852 + 2.3065 + 2.3277 + 2.1213 + 2.0 + 2.0482 + 1.7672,
            // about 19.456 cm.
            this.textBox233.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.8851838111877441D), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503D));
            this.textBox233.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox233.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox233.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox233.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox233.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox233.Style.Font.Name = "Century Gothic";
            this.textBox233.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox233.StyleName = "Normal.TableHeader";
            // Third-to-last of the four boxes captioned "Mailbox"; each has a different width
            // (6.8852, 10.5894 and 7.4990 cm here and below).
            this.textBox233.Value = "Mailbox";

            // textBox236

            this.textBox236.Name = "textBox236";
            // At 2.3065 cm, this is the second box of the mailbox row. Its height, 0.76200002 cm,
            // is shared with Column1 to Column4.
            this.textBox236.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3064897060394287D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox236.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox236.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox236.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox236.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox236.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox236.Style.Font.Name = "Century Gothic";
            this.textBox236.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox236.StyleName = "Normal.TableHeader";
            // "Handled" is also the caption of textBox227 further on, which has a different width
            // of 2.9737 cm.
            this.textBox236.Value = "Handled";

            // textBox244

            this.textBox244.Name = "textBox244";
            // The width is 2.3277 cm, just wider than Handled beside it.
            this.textBox244.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3276550769805908D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox244.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox244.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox244.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox244.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox244.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox244.Style.Font.Name = "Century Gothic";
            this.textBox244.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox244.StyleName = "Normal.TableHeader";
            // The caption is the literal text "Column1". No data field or expression sets it, so
            // it prints as "Column1".
            this.textBox244.Value = "Column1";

            // textBox245

            this.textBox245.Name = "textBox245";
            // The width here is 2.1213 cm.
            this.textBox245.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1212797164916992D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox245.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox245.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox245.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox245.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox245.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox245.Style.Font.Name = "Century Gothic";
            this.textBox245.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox245.StyleName = "Normal.TableHeader";
            // The caption "Column2" is literal text, like Column1.
            this.textBox245.Value = "Column2";

            // textBox249

            this.textBox249.Name = "textBox249";
            // The width is exactly 2 cm, the only round figure among these sizes.
            this.textBox249.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox249.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox249.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox249.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox249.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox249.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox249.Style.Font.Name = "Century Gothic";
            this.textBox249.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox249.StyleName = "Normal.TableHeader";
            // "Column3" prints as written.
            this.textBox249.Value = "Column3";

            // textBox246

            this.textBox246.Name = "textBox246";
            // The width here is 2.0482 cm.
            this.textBox246.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0481541156768799D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox246.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox246.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox246.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox246.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox246.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox246.Style.Font.Name = "Century Gothic";
            this.textBox246.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox246.StyleName = "Normal.TableHeader";
            // "Column4" prints as written.
            this.textBox246.Value = "Column4";

            // textBox214

            this.textBox214.Name = "textBox214";
            // At 1.7672 cm, this is the narrowest box in the mailbox row. Its height matches the
            // Mailbox box (0.7619999 cm) rather than the 0.76200002 cm of the other Column boxes.
            this.textBox214.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7671661376953125D), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503D));
            this.textBox214.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox214.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox214.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox214.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox214.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox214.Style.Font.Name = "Century Gothic";
            this.textBox214.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox214.StyleName = "Normal.TableHeader";
            // "Column5" prints as written and is the last of the five numbered captions.
            this.textBox214.Value = "Column5";

            // textBox237

            this.textBox237.Name = "textBox237";
            // "Mailbox per answer" is 7.6514 cm wide. The seven boxes from here through "Total
            // duration" add up to 7.6514 + 1.9498 + 1.7096 + 1.5876 + 2.0490 + 2.2009 + 2.2003,
            // about 19.3486 cm.
            this.textBox237.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.6514048576354981D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox237.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox237.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox237.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox237.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox237.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox237.Style.Font.Name = "Century Gothic";
            this.textBox237.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox237.StyleName = "Normal.TableHeader";
            // The caption is plain text; it computes nothing per answer.
            this.textBox237.Value = "Mailbox per answer";

            // textBox238

            this.textBox238.Name = "textBox238";
            // This box is 1.9498 cm wide, and its height of 0.76200014 cm is shared with
            // textBox237, textBox240 and textBox242.
            this.textBox238.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9498015642166138D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox238.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox238.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox238.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox238.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox238.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox238.Style.Font.Name = "Century Gothic";
            this.textBox238.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox238.StyleName = "Normal.TableHeader";
            // The caption keeps "INBOX" in capitals and prints exactly so.
            this.textBox238.Value = "Time in INBOX";

            // textBox239

            this.textBox239.Name = "textBox239";
            // Only 1.7096 cm wide for a three-word caption. The width is fixed, so the text has to
            // fit within it.
            this.textBox239.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7095996141433716D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox239.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox239.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox239.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox239.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox239.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox239.Style.Font.Name = "Century Gothic";
            this.textBox239.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox239.StyleName = "Normal.TableHeader";
            // This caption is paired with "Outside service level" next to it; both are plain
            // labels.
            this.textBox239.Value = "Within Service level";

            // textBox240

            this.textBox240.Name = "textBox240";
            // At 1.5876 cm, this is the narrowest header in the whole method.
            this.textBox240.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5875699520111084D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox240.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox240.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox240.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox240.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox240.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox240.Style.Font.Name = "Century Gothic";
            this.textBox240.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox240.StyleName = "Normal.TableHeader";
            // The caption writes "service" in lower case, unlike "Within Service level", and each
            // prints as written.
            this.textBox240.Value = "Outside service level";

            // textBox241

            this.textBox241.Name = "textBox241";
            // The width here is 2.0490 cm.
            this.textBox241.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.0490465164184571D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox241.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox241.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox241.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox241.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox241.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox241.Style.Font.Name = "Century Gothic";
            this.textBox241.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox241.StyleName = "Normal.TableHeader";
            // "Handling time" appears here in sentence case; the earlier timing row uses "Handling
            // Time (mm:ss)".
            this.textBox241.Value = "Handling time";

            // textBox242

            this.textBox242.Name = "textBox242";
            // The width here is 2.2009 cm.
            this.textBox242.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2009174823760986D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox242.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox242.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox242.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox242.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox242.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox242.Style.Font.Name = "Century Gothic";
            this.textBox242.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox242.StyleName = "Normal.TableHeader";
            // The earlier timing captions name mm:ss, but this one names HH:MM:SS, which includes
            // an hours field. The label only states the format.
            this.textBox242.Value = "Parked time (HH:MM:SS)";

            // textBox243

            this.textBox243.Name = "textBox243";
            // At 2.2003 cm, this closes the seven-box row at about 19.3486 cm.
            this.textBox243.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2002863883972168D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox243.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox243.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox243.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox243.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox243.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox243.Style.Font.Name = "Century Gothic";
            this.textBox243.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox243.StyleName = "Normal.TableHeader";
            // "Total duration" is a fixed label.
            this.textBox243.Value = "Total duration";

            // textBox217

            this.textBox217.Name = "textBox217";
            // At 10.5894 cm, this is the widest Mailbox header. With Inbox (4.8465 cm) and Parked
            // (3.7780 cm), the row adds up to about 19.2138 cm.
            this.textBox217.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.589350700378418D), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503D));
            this.textBox217.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox217.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox217.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox217.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox217.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox217.Style.Font.Name = "Century Gothic";
            this.textBox217.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox217.StyleName = "Normal.TableHeader";
            // Caption identical to textBox233 and textBox220; the boxes differ only in size.
            this.textBox217.Value = "Mailbox";

            // textBox219

            this.textBox219.Name = "textBox219";
            // The width here is 4.8465 cm.
            this.textBox219.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.8464894294738770D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox219.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox219.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox219.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox219.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox219.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox219.Style.Font.Name = "Century Gothic";
            this.textBox219.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox219.StyleName = "Normal.TableHeader";
            // "Inbox" appears again on textBox222, which is 3.1532 cm wide.
            this.textBox219.Value = "Inbox";

            // textBox211

            this.textBox211.Name = "textBox211";
            // The width here is 3.7780 cm.
            this.textBox211.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7780003547668457D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox211.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox211.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox211.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox211.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox211.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox211.Style.Font.Name = "Century Gothic";
            this.textBox211.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox211.StyleName = "Normal.TableHeader";
            // "Parked" is a plain label; the duration header for parked time is on textBox242.
            this.textBox211.Value = "Parked";

            // textBox220

            this.textBox220.Name = "textBox220";
            // This Mailbox header is 7.4990 cm wide. With Inbox, Handled and Deleted, the row adds
            // up to 7.4990 + 3.1532 + 2.9737 + 2.6350, about 16.261 cm.
            this.textBox220.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.4990143775939941D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox220.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox220.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox220.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox220.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox220.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox220.Style.Font.Name = "Century Gothic";
            this.textBox220.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox220.StyleName = "Normal.TableHeader";
            this.textBox220.Value = "Mailbox";

            // textBox222

            this.textBox222.Name = "textBox222";
            // The width here is 3.1532 cm.
            this.textBox222.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1531565189361572D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox222.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox222.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox222.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox222.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox222.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox222.Style.Font.Name = "Century Gothic";
            this.textBox222.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox222.StyleName = "Normal.TableHeader";
            this.textBox222.Value = "Inbox";

            // textBox227

            this.textBox227.Name = "textBox227";
            // The width here is 2.9737 cm.
            this.textBox227.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9736690521240234D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox227.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox227.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox227.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox227.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox227.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox227.Style.Font.Name = "Century Gothic";
            this.textBox227.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox227.StyleName = "Normal.TableHeader";
            this.textBox227.Value = "Handled";

            // textBox251

            this.textBox251.Name = "textBox251";
            // The width here is 2.6350 cm.
            this.textBox251.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.634999990463257D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox251.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox251.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox251.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox251.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox251.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox251.Style.Font.Name = "Century Gothic";
            this.textBox251.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox251.StyleName = "Normal.TableHeader";
            // "Deleted" appears as a caption only in this box.
            this.textBox251.Value = "Deleted";

            // textBox42

            this.textBox42.Name = "textBox42";
            // The Answer header is 12.7088 by 0.7620002 cm. With Total and Percentage, the row
            // spans 12.7088 + 2.8663 + 3.4325, about 19.0076 cm.
            this.textBox42.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708845138549805D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
            this.textBox42.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox42.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox42.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox42.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox42.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox42.Style.Font.Name = "Century Gothic";
            this.textBox42.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox42.StyleName = "Normal.TableHeader";
            // "Answer" is a fixed label; it shows no answer text.
            this.textBox42.Value = "Answer";

            // textBox43

            this.textBox43.Name = "textBox43";
            // The width here is 2.8663 cm.
            this.textBox43.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8663468360900879D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
            this.textBox43.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox43.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox43.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox43.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox43.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox43.Style.Font.Name = "Century Gothic";
            this.textBox43.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox43.StyleName = "Normal.TableHeader";
            this.textBox43.Value = "Total";

            // textBox44

            this.textBox44.Name = "textBox44";
            // The width here is 3.4325 cm.
            this.textBox44.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4324777126312256D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
            this.textBox44.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox44.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox44.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox44.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox44.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox44.Style.Font.Name = "Century Gothic";
            this.textBox44.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox44.StyleName = "Normal.TableHeader";
            // This box only labels the column and computes no percentage.
            this.textBox44.Value = "Percentage";

            // textBox56

            this.textBox56.Name = "textBox56";
            // The Question header uses the same three widths as the Answer row (12.7088, 2.8663
            // and 3.4325 cm). The two rows therefore have matching column edges and the same total
            // of about 19.0076 cm.
            this.textBox56.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.708845138549805D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
            this.textBox56.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox56.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox56.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox56.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox56.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox56.Style.Font.Name = "Century Gothic";
            this.textBox56.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox56.StyleName = "Normal.TableHeader";
            // "Question" is a fixed label.
            this.textBox56.Value = "Question";

            // textBox57

            this.textBox57.Name = "textBox57";
            // Same 2.8663 cm width as textBox43.
            this.textBox57.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8663468360900879D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
            this.textBox57.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox57.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox57.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox57.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox57.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox57.Style.Font.Name = "Century Gothic";
            this.textBox57.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox57.StyleName = "Normal.TableHeader";
            this.textBox57.Value = "Total";

            // textBox58

            this.textBox58.Name = "textBox58";
            // Same 3.4325 cm width as textBox44.
            this.textBox58.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4324777126312256D), Telerik.Reporting.Drawing.Unit.Cm(0.76200020313262939D));
            this.textBox58.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox58.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox58.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox58.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox58.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox58.Style.Font.Name = "Century Gothic";
            this.textBox58.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox58.StyleName = "Normal.TableHeader";
            this.textBox58.Value = "Percentage";

            // textBox182

            this.textBox182.Name = "textBox182";
            // This header is taller, 0.929459 cm (about 0.366 inch) instead of 0.762 cm. Question
            // / Answer, Total and Percentage add up to 12.9783 + 3.0090 + 3.2171, about 19.2043
            // cm.
            this.textBox182.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(12.978277206420898D), Telerik.Reporting.Drawing.Unit.Cm(0.92945903539657593D));
            this.textBox182.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox182.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox182.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox182.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox182.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox182.Style.Font.Name = "Century Gothic";
            // The left padding is 0.1 inch, about 0.254 cm, given in inches even though every size
            // is in centimetres; each Unit carries its own unit type, so they can be mixed. With a
            // width of 12.9783 cm, about 12.72 cm is left for the centred text.
            this.textBox182.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox182.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox182.StyleName = "Normal.TableHeader";
            // The slash is part of the plain text and prints as written.
            this.textBox182.Value = "Question / Answer";

            // textBox183

            this.textBox183.Name = "textBox183";
            // At 3.009 cm, this is slightly wider than the 2.8663 cm Total boxes in the Answer and
            // Question rows.
            this.textBox183.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0089640617370605D), Telerik.Reporting.Drawing.Unit.Cm(0.92945903539657593D));
            this.textBox183.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox183.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox183.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox183.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox183.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox183.Style.Font.Name = "Century Gothic";
            // The same 0.1 inch left padding applies here, so centring works within about 3.009 −
            // 0.254 = 2.755 cm.
            this.textBox183.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox183.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox183.StyleName = "Normal.TableHeader";
            this.textBox183.Value = "Total";

            // textBox175

            this.textBox175.Name = "textBox175";
            // At 3.2171 cm, this is narrower than the 3.4325 cm Percentage boxes in the Answer and
            // Question rows.
            this.textBox175.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2170832157135010D), Telerik.Reporting.Drawing.Unit.Cm(0.92945903539657593D));
            this.textBox175.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox175.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox175.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox175.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox175.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox175.Style.Font.Name = "Century Gothic";
            // The 0.1 inch left padding leaves about 3.2171 − 0.254 = 2.963 cm for the centred
            // text.
            this.textBox175.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox175.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox175.StyleName = "Normal.TableHeader";
            this.textBox175.Value = "Percentage";

            // textBox334

            this.textBox334.Name = "textBox334";
            // textBox334 gets only its name and this 13.0312 by 0.929459 cm size in this method.
            // No colour, border, font, alignment, style name or caption is set for it here.
            this.textBox334.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(13.031196594238281D), Telerik.Reporting.Drawing.Unit.Cm(0.92945903539657593D));
        }
    }
}
