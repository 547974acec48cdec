/*
 * Builds part of a Telerik report layout in code. One private method gives dozens of header-cell
 * text boxes their size, background, borders, font and caption. It then assembles the page header
 * band from nested panels, a divider line, a logo picture box and title text boxes. Every item is
 * a field of the partial report class and is only configured here, so each must already be
 * constructed when the method runs; the method reads no data and returns nothing. The page header
 * text is filled in at render time from report parameters through Telerik expressions.
 */
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// GeneralWeeklyReport
    /// </summary>
    public partial class GeneralWeeklyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Works purely by property assignment. Each header-cell block names one text box, gives it
        /// a width and a 0.762 cm height, then applies the shared header look and its caption. The
        /// closing blocks fill the header band's child collections with AddRange and then size and
        /// place each child. Every statement dereferences a field, so a field that is still null
        /// makes that line throw a NullReferenceException.
        /// </summary>
        private void InitializeHeaderLetterAndEmployeeProductivity()
        {
            // The bottom edge gets its own border color, while the other three sides fall back to
            // the Default color. The cell therefore shows a single separator line under its
            // caption.
            this.textBox296.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            // A transparent default color hides the top, left and right borders, even though their
            // style is set to Solid two lines below. Giving Default a visible color would expose
            // those three sides.
            this.textBox296.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            // The Dotted style applies only to the bottom edge, which gives the light gray
            // separator its dotted look.
            this.textBox296.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            // Solid is the style for the remaining sides. With their color transparent they still
            // draw nothing visible.
            this.textBox296.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            // The font family is set on each cell rather than once. Every header cell in this
            // method repeats it, so changing the font means editing every block.
            this.textBox296.Style.Font.Name = "Century Gothic";
            // 0.10000000149011612 is the single-precision value nearest 0.1, widened to double.
            // This gives a 0.1 inch inset (about 0.254 cm) between the cell's left edge and its
            // left-aligned caption.
            this.textBox296.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            // Left alignment pairs with the left padding above. The centered cells from textBox100
            // onward set no padding at all.
            this.textBox296.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            // StyleName links the cell by string to a style rule called Normal.TableHeader. A rule
            // renamed elsewhere would no longer match these cells.
            this.textBox296.StyleName = "Normal.TableHeader";
            // The caption has no leading = and no braces, so Telerik prints it literally instead
            // of evaluating it. The same caption reappears in textBox306 and textBox328.
            this.textBox296.Value = "Average handling time";
            // 
            // textBox297
            // 
            this.textBox297.Name = "textBox297";
            // The width of 3.1603 cm matches textBox307 and textBox329, the other Average parked
            // time cells. The height of 0.762 cm is exactly 0.3 inch (0.3 × 2.54); every header
            // cell in this method uses it, with small float noise in some.
            this.textBox297.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1602599620819092D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            // Lavender fills the cell background. Together with the dotted gray bottom line, it
            // marks a header cell in every block that follows.
            this.textBox297.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox297.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox297.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox297.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox297.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox297.Style.Font.Name = "Century Gothic";
            this.textBox297.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox297.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox297.StyleName = "Normal.TableHeader";
            // The same caption appears in textBox307 and textBox329. Each copy is a separate item,
            // so editing one leaves the others unchanged.
            this.textBox297.Value = "Average parked time";
            // 
            // textBox298
            // 
            this.textBox298.Name = "textBox298";
            // 2.9380 cm is the narrowest of the six widths used in the
            // Employee-to-Average-per-hour sets. It repeats for textBox308 and textBox330.
            this.textBox298.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.938013792037964D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox298.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox298.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox298.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox298.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox298.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox298.Style.Font.Name = "Century Gothic";
            this.textBox298.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox298.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox298.StyleName = "Normal.TableHeader";
            this.textBox298.Value = "Average per hour";
            // 
            // textBox325
            // 
            this.textBox325.Name = "textBox325";
            // textBox325 opens a six-cell run, textBox325 to textBox330. The widths add up as
            // Employee 3.2445 + Total session 2.7933 + Average total time 3.3605 + Average
            // handling time 3.6101 + Average parked time 3.1603 + Average per hour 2.9380 =
            // 19.1067 cm. That is slightly under the 19.558 cm header panel width set further
            // down.
            this.textBox325.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2445204257965088D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox325.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox325.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox325.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox325.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox325.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox325.Style.Font.Name = "Century Gothic";
            this.textBox325.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox325.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox325.StyleName = "Normal.TableHeader";
            // This caption heads the first column of the run. The same word also heads the
            // textBox303 and textBox352 runs, each with its own width.
            this.textBox325.Value = "Employee";
            // 
            // textBox326
            // 
            this.textBox326.Name = "textBox326";
            // 2.7933 cm is the Total session width shared with textBox304. The other Total session
            // captions (textBox345, textBox360) sit in runs with different column widths, so their
            // widths differ.
            this.textBox326.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7933235168457031D), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503D));
            this.textBox326.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox326.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox326.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox326.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox326.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox326.Style.Font.Name = "Century Gothic";
            this.textBox326.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox326.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox326.StyleName = "Normal.TableHeader";
            // This caption is literal text, identical to textBox304's, and prints exactly as
            // written.
            this.textBox326.Value = "Total session";
            // 
            // textBox327
            // 
            this.textBox327.Name = "textBox327";
            // 3.3605 cm, the same number repeated in textBox305. Each cell holds its own copy of
            // the width, so resizing this column means changing every cell that represents it.
            this.textBox327.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3604881763458252D), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503D));
            this.textBox327.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox327.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox327.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox327.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox327.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox327.Style.Font.Name = "Century Gothic";
            this.textBox327.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox327.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox327.StyleName = "Normal.TableHeader";
            this.textBox327.Value = "Average total time";
            // 
            // textBox328
            // 
            this.textBox328.Name = "textBox328";
            // At 3.6101 cm this is the widest cell of the run. It is matched by textBox306.
            this.textBox328.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox328.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox328.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox328.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox328.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox328.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox328.Style.Font.Name = "Century Gothic";
            this.textBox328.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox328.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox328.StyleName = "Normal.TableHeader";
            this.textBox328.Value = "Average handling time";
            // 
            // textBox329
            // 
            this.textBox329.Name = "textBox329";
            // This block is identical to textBox297 apart from the name, width and caption
            // included.
            this.textBox329.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1602599620819092D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox329.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox329.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox329.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox329.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox329.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox329.Style.Font.Name = "Century Gothic";
            this.textBox329.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox329.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox329.StyleName = "Normal.TableHeader";
            // Second Average parked time caption in the method. It uses the same wording as the
            // cells in the parallel runs.
            this.textBox329.Value = "Average parked time";
            // 
            // textBox330
            // 
            this.textBox330.Name = "textBox330";
            this.textBox330.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.938013792037964D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox330.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox330.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox330.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox330.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox330.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox330.Style.Font.Name = "Century Gothic";
            this.textBox330.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox330.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox330.StyleName = "Normal.TableHeader";
            this.textBox330.Value = "Average per hour";
            // 
            // textBox303
            // 
            this.textBox303.Name = "textBox303";
            // textBox303 starts a second six-cell run, textBox303 to textBox308, with the same
            // captions and widths as textBox325 to textBox330. It also totals 19.1067 cm. The two
            // runs only stay alike if both are edited together.
            this.textBox303.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2445204257965088D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox303.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox303.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox303.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox303.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox303.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox303.Style.Font.Name = "Century Gothic";
            this.textBox303.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox303.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox303.StyleName = "Normal.TableHeader";
            this.textBox303.Value = "Employee";
            // 
            // textBox304
            // 
            this.textBox304.Name = "textBox304";
            // 2.7933 cm, the same Total session width as textBox326.
            this.textBox304.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7933235168457031D), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503D));
            this.textBox304.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox304.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox304.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox304.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox304.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox304.Style.Font.Name = "Century Gothic";
            this.textBox304.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox304.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox304.StyleName = "Normal.TableHeader";
            this.textBox304.Value = "Total session";
            // 
            // textBox305
            // 
            this.textBox305.Name = "textBox305";
            this.textBox305.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3604881763458252D), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503D));
            this.textBox305.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox305.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox305.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox305.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox305.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox305.Style.Font.Name = "Century Gothic";
            this.textBox305.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox305.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox305.StyleName = "Normal.TableHeader";
            this.textBox305.Value = "Average total time";
            // 
            // textBox306
            // 
            this.textBox306.Name = "textBox306";
            // 3.6101 cm again for Average handling time, keeping this run's widest column equal to
            // its counterpart in the textBox325 run.
            this.textBox306.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox306.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox306.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox306.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox306.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox306.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox306.Style.Font.Name = "Century Gothic";
            this.textBox306.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox306.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox306.StyleName = "Normal.TableHeader";
            this.textBox306.Value = "Average handling time";
            // 
            // textBox307
            // 
            this.textBox307.Name = "textBox307";
            this.textBox307.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.1602599620819092D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox307.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox307.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox307.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox307.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox307.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox307.Style.Font.Name = "Century Gothic";
            this.textBox307.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox307.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox307.StyleName = "Normal.TableHeader";
            this.textBox307.Value = "Average parked time";
            // 
            // textBox308
            // 
            this.textBox308.Name = "textBox308";
            // The last cell of the textBox303 run uses the same 2.9380 cm per-hour width as
            // textBox298 and textBox330.
            this.textBox308.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.938013792037964D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox308.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox308.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox308.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox308.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox308.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox308.Style.Font.Name = "Century Gothic";
            this.textBox308.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox308.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox308.StyleName = "Normal.TableHeader";
            this.textBox308.Value = "Average per hour";
            // 
            // textBox352
            // 
            this.textBox352.Name = "textBox352";
            // textBox352 opens a four-cell run with a much wider Employee column. The widths are
            // 7.8800 + 4.0320 (textBox369) + 3.5977 (textBox367) + 3.9955 (textBox368) = 19.5052
            // cm, within 0.06 cm of the 19.558 cm header panel.
            this.textBox352.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.8800215721130371D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox352.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox352.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox352.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox352.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox352.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox352.Style.Font.Name = "Century Gothic";
            this.textBox352.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox352.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox352.StyleName = "Normal.TableHeader";
            this.textBox352.Value = "Employee";
            // 
            // textBox369
            // 
            this.textBox369.Name = "textBox369";
            // 4.0320 cm, wide enough for the longest caption in this four-cell run.
            this.textBox369.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.0319995880126953D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox369.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox369.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox369.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox369.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox369.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox369.Style.Font.Name = "Century Gothic";
            this.textBox369.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            // Unlike its neighbours, this cell gets left padding but no TextAlign assignment. Its
            // horizontal alignment therefore comes from the Normal.TableHeader rule or the text
            // box default, not from an explicit setting here.
            this.textBox369.StyleName = "Normal.TableHeader";
            this.textBox369.Value = "Handled email count";
            // 
            // textBox367
            // 
            this.textBox367.Name = "textBox367";
            this.textBox367.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.5976557731628418D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox367.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox367.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox367.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox367.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox367.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox367.Style.Font.Name = "Century Gothic";
            this.textBox367.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox367.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox367.StyleName = "Normal.TableHeader";
            // The wording per hours is only caption text. It has no effect on how any value in the
            // column is computed.
            this.textBox367.Value = "Handling per hours";
            // 
            // textBox368
            // 
            this.textBox368.Name = "textBox368";
            this.textBox368.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.9954872131347656D), Telerik.Reporting.Drawing.Unit.Cm(0.76200002431869507D));
            this.textBox368.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox368.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox368.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox368.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox368.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox368.Style.Font.Name = "Century Gothic";
            this.textBox368.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox368.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox368.StyleName = "Normal.TableHeader";
            // Like the previous caption, per seconds is literal text and prints verbatim.
            this.textBox368.Value = "Handling per seconds";
            // 
            // textBox100
            // 
            this.textBox100.Name = "textBox100";
            // textBox100 begins the centered header cells. From here to textBox366, every cell
            // uses HorizontalAlign.Center and sets no Padding.Left. textBox100 to textBox102 span
            // 3.4662 + 3.3468 + 2.9313 = 9.7443 cm, about half the width of the other runs.
            this.textBox100.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4661905765533447D), Telerik.Reporting.Drawing.Unit.Cm(0.76200050115585327D));
            this.textBox100.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox100.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox100.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox100.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox100.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox100.Style.Font.Name = "Century Gothic";
            // Centered captions need no left inset. A left padding here would shift the text right
            // of the true center by half the padding amount.
            this.textBox100.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox100.StyleName = "Normal.TableHeader";
            this.textBox100.Value = "Total received";
            // 
            // textBox101
            // 
            this.textBox101.Name = "textBox101";
            this.textBox101.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3468265533447266D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox101.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox101.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox101.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox101.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox101.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox101.Style.Font.Name = "Century Gothic";
            this.textBox101.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox101.StyleName = "Normal.TableHeader";
            // Literal caption, printed as written.
            this.textBox101.Value = "Total handled";
            // 
            // textBox102
            // 
            this.textBox102.Name = "textBox102";
            this.textBox102.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.931333065032959D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox102.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox102.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox102.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox102.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox102.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox102.Style.Font.Name = "Century Gothic";
            this.textBox102.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox102.StyleName = "Normal.TableHeader";
            this.textBox102.Value = "Total pending";
            // 
            // textBox345
            // 
            this.textBox345.Name = "textBox345";
            // textBox345 leads a run of six cells. The widths are 4.3452 + 3.0685 + 3.0103 +
            // 3.0583 + 2.7678 + 3.0795 = 19.3296 cm.
            this.textBox345.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.3451790809631348D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox345.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox345.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox345.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox345.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox345.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox345.Style.Font.Name = "Century Gothic";
            this.textBox345.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox345.StyleName = "Normal.TableHeader";
            // This caption spells Total Session with a capital S, unlike the other Total session
            // captions. The text prints exactly as typed.
            this.textBox345.Value = "Total Session";
            // 
            // textBox347
            // 
            this.textBox347.Name = "textBox347";
            this.textBox347.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0684893131256104D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox347.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox347.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox347.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox347.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox347.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox347.Style.Font.Name = "Century Gothic";
            this.textBox347.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox347.StyleName = "Normal.TableHeader";
            // The captions Column1 to Column5 are literal text and print as shown. This method
            // does not replace them with computed titles.
            this.textBox347.Value = "Column1";
            // 
            // textBox348
            // 
            this.textBox348.Name = "textBox348";
            this.textBox348.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0102789402008057D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox348.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox348.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox348.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox348.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox348.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox348.Style.Font.Name = "Century Gothic";
            this.textBox348.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox348.StyleName = "Normal.TableHeader";
            this.textBox348.Value = "Column2";
            // 
            // textBox349
            // 
            this.textBox349.Name = "textBox349";
            this.textBox349.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0583336353302D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox349.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox349.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox349.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox349.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox349.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox349.Style.Font.Name = "Century Gothic";
            this.textBox349.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox349.StyleName = "Normal.TableHeader";
            this.textBox349.Value = "Column3";
            // 
            // textBox350
            // 
            this.textBox350.Name = "textBox350";
            this.textBox350.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7678213119506836D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox350.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox350.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox350.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox350.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox350.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox350.Style.Font.Name = "Century Gothic";
            this.textBox350.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox350.StyleName = "Normal.TableHeader";
            this.textBox350.Value = "Column4";
            // 
            // textBox351
            // 
            this.textBox351.Name = "textBox351";
            this.textBox351.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0794982910156251D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox351.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox351.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox351.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox351.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox351.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox351.Style.Font.Name = "Century Gothic";
            this.textBox351.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox351.StyleName = "Normal.TableHeader";
            this.textBox351.Value = "Column5";
            // 
            // textBox360
            // 
            this.textBox360.Name = "textBox360";
            // textBox360 leads a run of seven cells. The widths are 4.8997 + 2.5848 + 2.2388 +
            // 2.2861 + 2.2819 + 2.3067 + 2.3696 = 18.9676 cm. Six of its columns fall between 2.24
            // and 2.59 cm, so it packs the most columns of any run.
            this.textBox360.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.8997373580932617D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox360.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox360.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox360.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox360.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox360.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox360.Style.Font.Name = "Century Gothic";
            this.textBox360.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox360.StyleName = "Normal.TableHeader";
            this.textBox360.Value = "Total session";
            // 
            // textBox361
            // 
            this.textBox361.Name = "textBox361";
            this.textBox361.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5848023891448975D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox361.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox361.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox361.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox361.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox361.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox361.Style.Font.Name = "Century Gothic";
            this.textBox361.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox361.StyleName = "Normal.TableHeader";
            // INBOX keeps its capitals because captions are printed verbatim.
            this.textBox361.Value = "Time in INBOX";
            // 
            // textBox362
            // 
            this.textBox362.Name = "textBox362";
            // At 2.2388 cm this is the narrowest header cell in the method, yet it carries one of
            // the longer captions.
            this.textBox362.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2387661933898926D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox362.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox362.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox362.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox362.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox362.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox362.Style.Font.Name = "Century Gothic";
            this.textBox362.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox362.StyleName = "Normal.TableHeader";
            this.textBox362.Value = "Within Service level";
            // 
            // textBox363
            // 
            this.textBox363.Name = "textBox363";
            this.textBox363.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.286069631576538D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox363.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox363.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox363.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox363.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox363.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox363.Style.Font.Name = "Century Gothic";
            this.textBox363.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox363.StyleName = "Normal.TableHeader";
            // The lowercase s in service level differs from the Within Service level caption
            // beside it. Both print exactly as written.
            this.textBox363.Value = "Outside service level";
            // 
            // textBox364
            // 
            this.textBox364.Name = "textBox364";
            this.textBox364.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2818808555603027D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox364.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox364.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox364.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox364.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox364.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox364.Style.Font.Name = "Century Gothic";
            this.textBox364.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox364.StyleName = "Normal.TableHeader";
            this.textBox364.Value = "Handling time";
            // 
            // textBox365
            // 
            this.textBox365.Name = "textBox365";
            this.textBox365.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3067498207092285D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox365.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox365.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox365.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox365.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox365.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox365.Style.Font.Name = "Century Gothic";
            this.textBox365.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox365.StyleName = "Normal.TableHeader";
            // The HH:MM:SS in this caption only labels the column. This header does no formatting;
            // any such formatting belongs to the data cells.
            this.textBox365.Value = "Parked time (HH:MM:SS)";
            // 
            // textBox366
            // 
            this.textBox366.Name = "textBox366";
            this.textBox366.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3696203231811523D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox366.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox366.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox366.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox366.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox366.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox366.Style.Font.Name = "Century Gothic";
            this.textBox366.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox366.StyleName = "Normal.TableHeader";
            // This is the last table header cell. The remaining statements build the page header
            // band.
            this.textBox366.Value = "Total duration";
            // 
            // header
            // 
            this.header.Height = Telerik.Reporting.Drawing.Unit.Inch(1.4720044136047363D);
            // The band is 1.472 inch tall, which is 3.7389 cm. It holds two children, the divider
            // panel and the main header panel, stored in the band's Items collection in the order
            // listed.
            this.header.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pnlHeaderSplitter,
            this.pnlHeader});
            this.header.Name = "header";
            // 
            // pnlHeaderSplitter
            // 
            this.pnlHeaderSplitter.Docking = Telerik.Reporting.DockingStyle.Bottom;
            // Docked to the bottom, the splitter panel is placed along the band's lower edge by
            // the layout engine. Its only child is the divider line.
            this.pnlHeaderSplitter.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.shpHeaderLine});
            // The stored location agrees with the docking. The top at 3.5289 cm plus the 0.21 cm
            // height gives 3.7389 cm, exactly the band height.
            this.pnlHeaderSplitter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(3.5288913249969482D));
            this.pnlHeaderSplitter.Name = "pnlHeaderSplitter";
            // 20.1957 cm wide, about 0.64 cm wider than the 19.558 cm header panel above it.
            this.pnlHeaderSplitter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.195737838745117D), Telerik.Reporting.Drawing.Unit.Cm(0.20999999344348907D));
            // 
            // shpHeaderLine
            // 
            this.shpHeaderLine.Docking = Telerik.Reporting.DockingStyle.Top;
            // Docked to the top inside the 0.21 cm splitter, the line hugs the panel's upper edge.
            // Its explicit 0,0 origin matches that placement.
            this.shpHeaderLine.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.shpHeaderLine.Name = "shpHeaderLine";
            // An east-west LineShape draws a horizontal line across the shape's full width.
            this.shpHeaderLine.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // 0.072 inch is about 0.183 cm, leaving roughly 0.027 cm of the splitter free below
            // the line. The width equals the splitter's 20.1957 cm.
            this.shpHeaderLine.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.195737838745117D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            // Equal red, green and blue components of 191 give a neutral light gray.
            this.shpHeaderLine.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            // 2 points is 2/72 inch, about 0.071 cm, thinner than the 0.183 cm shape box that
            // holds the line.
            this.shpHeaderLine.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Point(2);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pnlLogo,
            this.pnlTitle});
            // The panel is not docked, so this top-left origin and the size below decide where it
            // sits in the band.
            this.pnlHeader.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.pnlHeader.Name = "pnlHeader";
            // 19.558 cm is 7.7 inches, and 1.2992 inch is 3.3 cm. These two numbers bound both
            // child panels.
            this.pnlHeader.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(1.2992126941680908D));
            // 
            // pnlLogo
            // 
            this.pnlLogo.Docking = Telerik.Reporting.DockingStyle.Right;
            // Docked right, the logo panel is pinned to the right edge of pnlHeader.
            this.pnlLogo.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.customerLogoPictureBox});
            // The x of 15.998 cm plus the 3.56 cm width equals 19.558 cm, the parent width, so the
            // stored location agrees with the right docking.
            this.pnlLogo.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(15.998001098632813D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.pnlLogo.Name = "pnlLogo";
            // It has the same 1.2992 inch height as pnlHeader, so the logo area spans the panel's
            // full height.
            this.pnlLogo.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.559999942779541D), Telerik.Reporting.Drawing.Unit.Inch(1.2992126941680908D));
            // 
            // customerLogoPictureBox
            // 
            this.customerLogoPictureBox.Docking = Telerik.Reporting.DockingStyle.Right;
            // The picture box is also docked right, inside pnlLogo. The 0.25 cm offset plus the
            // 3.31 cm width equals 3.56 cm, so the picture box fills the panel except for a 0.25
            // cm strip on its left.
            this.customerLogoPictureBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.25000926852226257D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.customerLogoPictureBox.Name = "customerLogoPictureBox";
            // Only placement and size are assigned to the picture box in this method; its image
            // content is not set here.
            this.customerLogoPictureBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3099906444549561D), Telerik.Reporting.Drawing.Unit.Inch(1.2992126941680908D));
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
            // The panel starts 0.1 inch down. With its 1.1992 inch height it ends at 1.2992 inch,
            // the bottom of pnlHeader. The child locations below are measured from this panel's
            // corner.
            this.pnlTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.09999998658895493D));
            this.pnlTitle.Name = "pnlTitle";
            // 16.0247 cm wide, reaching 0.0267 cm past the 15.998 cm point where pnlLogo begins.
            this.pnlTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(16.024652481079102D), Telerik.Reporting.Drawing.Unit.Inch(1.1991732120513916D));
            // 
            // textBox95
            // 
            this.textBox95.Docking = Telerik.Reporting.DockingStyle.Top;
            // Docked to the top, the main title takes a strip across the top of pnlTitle. The
            // strip is 0.3673 inch tall, about 0.933 cm.
            this.textBox95.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.textBox95.Name = "textBox95";
            this.textBox95.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(16.024652481079102D), Telerik.Reporting.Drawing.Unit.Inch(0.36732277274131775D));
            // RGB 0,112,192 is a medium blue, which sets the title apart from the red rows beneath
            // it.
            this.textBox95.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(112)))), ((int)(((byte)(192)))));
            // 16 points is the largest font in the header. The rows below use 12 points or the
            // default size.
            this.textBox95.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(16D);
            this.textBox95.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A value starting with = is a Telerik expression, so the box shows
            // Parameters.Title.Value, evaluated at render time. The report must define a Title
            // parameter for it to resolve.
            this.textBox95.Value = "= Parameters.Title.Value";
            // 
            // txtDepartmentTitle
            // 
            this.txtDepartmentTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.026853656396269798D), Telerik.Reporting.Drawing.Unit.Cm(1.7107999324798584D));
            // The department row sits 1.7108 cm down. With its 0.25 inch (0.635 cm) height it ends
            // at 2.3458 cm.
            this.txtDepartmentTitle.Name = "txtDepartmentTitle";
            this.txtDepartmentTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.947656631469727D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            this.txtDepartmentTitle.Style.Color = System.Drawing.Color.Firebrick;
            // 12 points is shared by the location, department, local group and user role rows.
            this.txtDepartmentTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.txtDepartmentTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.txtDepartmentTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A literal prefix is followed by an expression in braces. Only the Department
            // parameter is evaluated; the text before it prints as typed.
            this.txtDepartmentTitle.Value = "Afdeling : {Parameters.Department.Value}";
            // 
            // subTitleTextBox
            // 
            this.subTitleTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.010492960922420025D), Telerik.Reporting.Drawing.Unit.Inch(0.9236221313476562D));
            // 0.9236 inch is about 2.346 cm, directly under the department row that ends at 2.3458
            // cm. At 0.2 inch tall, the subtitle ends at 1.1236 inch, inside pnlTitle's 1.1992
            // inch height.
            this.subTitleTextBox.Name = "subTitleTextBox";
            this.subTitleTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496D), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224D));
            // RGB 176,21,19 is a dark red close to, but not the same as, the Firebrick used by the
            // rows above.
            this.subTitleTextBox.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.subTitleTextBox.Style.Font.Name = "Century Gothic";
            // Two embedded expressions format the StartDate and EndDate parameters as dd-MM-yyyy:
            // two-digit day, two-digit month and four-digit year, separated by hyphens. The range
            // is wrapped in parentheses. The + joins two constant pieces of one template, and the
            // escaped quotes keep the format strings inside it.
            this.subTitleTextBox.Value = "({Parameters.StartDate.Value.ToString(\"dd-MM-yyyy\")} - {Parameters.EndDate.Value.T" +
    "oString(\"dd-MM-yyyy\")})";
            // 
            // textLocationName
            // 
            this.textLocationName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(1.0755996704101562D));
            // The first Firebrick row is at 1.0756 cm, just below the 0.933 cm title strip. Since
            // 1.0756 + 0.635 = 1.7106 cm, it ends where the department row begins.
            this.textLocationName.Name = "textLocationName";
            this.textLocationName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.947656631469727D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            this.textLocationName.Style.Color = System.Drawing.Color.Firebrick;
            this.textLocationName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.textLocationName.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textLocationName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Same prefix-plus-braces pattern as the department row, reading the Location
            // parameter.
            this.textLocationName.Value = "Locatie : {Parameters.Location.Value}";
            // 
            // txtLocalGroupTitle
            // 
            this.txtLocalGroupTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.027000000700354576D), Telerik.Reporting.Drawing.Unit.Cm(1.7109999656677246D));
            // At 0.027 by 1.711 cm, this row is within 0.0003 cm of txtDepartmentTitle, so the two
            // share one slot. This method sets no visibility on either, so whichever of these rows
            // render draw over one another.
            this.txtLocalGroupTitle.Name = "txtLocalGroupTitle";
            this.txtLocalGroupTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.947999954223633D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            this.txtLocalGroupTitle.Style.Color = System.Drawing.Color.Firebrick;
            this.txtLocalGroupTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.txtLocalGroupTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.txtLocalGroupTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Reads the LocalGroup parameter through the same embedded-expression pattern.
            this.txtLocalGroupTitle.Value = "Lokale groepen : {Parameters.LocalGroup.Value}";
            // 
            // txtUserRoleTitle
            // 
            this.txtUserRoleTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.027D), Telerik.Reporting.Drawing.Unit.Cm(1.711D));
            // The user role row takes the same slot as txtLocalGroupTitle. Its 15.948 cm by 0.25
            // inch size also matches those rows.
            this.txtUserRoleTitle.Name = "txtUserRoleTitle";
            this.txtUserRoleTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.948D), Telerik.Reporting.Drawing.Unit.Inch(0.25D));
            this.txtUserRoleTitle.Style.Color = System.Drawing.Color.Firebrick;
            this.txtUserRoleTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            // Left alignment matches the other Firebrick rows stacked in this slot.
            this.txtUserRoleTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;

        }
    }
}
