#pragma warning disable 1591

namespace Dorneno.Kcs.Reports.Native
{
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;
    
    
    /// <summary>
    /// Opmerkingen:
    /// Als u deze gegenereerde klasse wijzigt, wordt deze mogelijk overschreven als de code opnieuw wordt gegenereerd.
    /// Aangepaste code wordt niet opnieuw gegenereerd om door te geven na het bewerken (wanneer u bv. &quot;Aangepaste code genereren&quot; gebruikt).
    /// 
    /// Als u de runtime-tekstgeneratie wilt gebruiken, schakelt u voor het eigendom TextGenerationMode &quot;T4&quot; in.
    /// Zie ook https://www.telerik.com/reporting/t4-text-generation.aspx ter voorbereiding op een upgrade.
    /// </summary>
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Runs as one straight list of property assignments with no branches, loops, expressions
        /// or data access, so its result is the same on every call. Every Value below is a plain
        /// string literal rather than a binding, so these cells print the same caption text
        /// whatever data the report is filled with. The statements are grouped per text box, and
        /// within a group their order does not matter, because each line sets a different property.
        /// Moving a group changes nothing visible; only the values matter.
        /// </summary>
        private void InitializeEmployeeAndSocialMediaTableHeaders()
        {
            // Bottom gets its own Solid value while Default, assigned next, is Dotted. Default
            // covers the sides that have no value of their own, so the top, left and right edges
            // are dotted and the bottom edge stays solid. No border colour and no background
            // colour are assigned to textBox167 in these statements, so unlike the boxes that
            // follow it does not get the Lavender fill or the transparent side borders from this
            // method.
            this.textBox167.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox167.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            // The font is named by string, so a typo here is not caught at build time and the
            // renderer simply falls back to another face. The same "Century Gothic" string is
            // repeated on every box in this method, so changing the header font means editing each
            // box or moving the font into the shared style rule.
            this.textBox167.Style.Font.Name = "Century Gothic";
            // 0.10000000149011612 is the value 0.1 stored in single precision and then widened to
            // double, so the padding is effectively 0.1 inch, which is 0.254 cm. Together with the
            // Left alignment on the next line, it keeps the caption text off the cell's left edge
            // instead of touching it.
            this.textBox167.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox167.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            // StyleName links the box to a named style rule by exact string match, here
            // "Normal.TableHeader". Properties that are assigned directly on the box in this
            // method sit alongside that rule, so renaming the rule in one place without updating
            // every StyleName line here leaves these boxes with only their local settings.
            this.textBox167.StyleName = "Normal.TableHeader";
            // "Themepage Name" is literal header text, not a field name, so changing it alters
            // only what is printed in the header and has no effect on the data shown in the column
            // beneath it.
            this.textBox167.Value = "Themepage Name";
            // 
            // textBox168
            // 
            this.textBox168.Name = "textBox168";
            // SizeU takes width first and height second. Here that is 1.656 cm by 0.762 cm, and
            // 0.762 cm divided by 2.54 gives a height of exactly 0.3 inch. The long trailing
            // digits, such as 0.76200067996978759, come from storing the sizes in single
            // precision, and they are far below anything a printer or screen can show.
            this.textBox168.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D), Telerik.Reporting.Drawing.Unit.Cm(0.76200067996978759D));
            // Lavender is set as the fill for every sized box from here on, which gives the header
            // row its tinted band. A fill colour change therefore has to be repeated on each box,
            // because no shared value is used in these statements.
            this.textBox168.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox168.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            // A Transparent default colour combined with the Dotted default style means the dotted
            // top, left and right edges are drawn but cannot be seen. The only visible line is the
            // LightGray solid bottom edge set one line above. If Default were given a visible
            // colour, dotted borders would appear on three sides of every header cell.
            this.textBox168.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox168.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox168.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox168.Style.Font.Name = "Century Gothic";
            this.textBox168.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            // This box is centered yet keeps the 0.1 inch left padding. Padding narrows the
            // content area on the left only, so the centered text sits 0.05 inch (0.127 cm) right
            // of the box's true center. On a 1.656 cm box that shift is visible next to centered
            // neighbours that have no padding, such as textBox169. textBox190 further down repeats
            // the same pairing.
            this.textBox168.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox168.StyleName = "Normal.TableHeader";
            this.textBox168.Value = "Total";
            // 
            // textBox169
            // 
            this.textBox169.Name = "textBox169";
            // textBox169 sets no padding at all, so its "Direct handling" caption is centered
            // across the full 2.245 cm width. The centered boxes after it, up to textBox173,
            // follow the same pattern, except textBox168 and textBox190 higher and lower in the
            // method.
            this.textBox169.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.245438575744629D), Telerik.Reporting.Drawing.Unit.Cm(0.76200067996978759D));
            this.textBox169.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox169.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox169.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox169.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox169.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox169.Style.Font.Name = "Century Gothic";
            this.textBox169.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox169.StyleName = "Normal.TableHeader";
            // Caption strings such as "Direct handling", "Transfer" and "Callbacknote" appear
            // exactly as typed, including their spelling and capitals, because nothing transforms
            // them before printing.
            this.textBox169.Value = "Direct handling";
            // 
            // textBox170
            // 
            this.textBox170.Name = "textBox170";
            this.textBox170.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1524124145507812D), Telerik.Reporting.Drawing.Unit.Cm(0.76200067996978759D));
            this.textBox170.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox170.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox170.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox170.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox170.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox170.Style.Font.Name = "Century Gothic";
            this.textBox170.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox170.StyleName = "Normal.TableHeader";
            this.textBox170.Value = "Transfer";
            // 
            // textBox171
            // 
            this.textBox171.Name = "textBox171";
            // textBox171 at 2.426 cm is the widest centered box in the run from textBox168 to
            // textBox173. Together, the six boxes from textBox168 to textBox173 add up to 1.656 +
            // 2.245 + 2.152 + 2.426 + 2.137 + 1.982 = 12.60 cm, before the width of textBox167 is
            // added.
            this.textBox171.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4256036281585693D), Telerik.Reporting.Drawing.Unit.Cm(0.76200067996978759D));
            this.textBox171.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox171.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox171.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox171.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox171.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox171.Style.Font.Name = "Century Gothic";
            this.textBox171.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox171.StyleName = "Normal.TableHeader";
            this.textBox171.Value = "Callbacknote";
            // 
            // textBox172
            // 
            this.textBox172.Format = "{0}";
            // The Format value "{0}" assigned just above substitutes the Value unchanged into the
            // format string. Because Value is a literal string, the printed text is exactly
            // "Percentage direct handling (%)". The format adds no number or percent formatting,
            // and the same holds for textBox194 further down.
            this.textBox172.Name = "textBox172";
            this.textBox172.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.76200067996978759D));
            this.textBox172.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox172.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox172.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox172.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox172.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox172.Style.Font.Name = "Century Gothic";
            this.textBox172.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox172.StyleName = "Normal.TableHeader";
            // The "(%)" suffix is only part of the caption text. Any percent formatting of the
            // figures in this column has to come from the cells below, since nothing here formats
            // numbers.
            this.textBox172.Value = "Percentage direct handling (%)";
            // 
            // textBox173
            // 
            this.textBox173.Name = "textBox173";
            this.textBox173.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.982498288154602D), Telerik.Reporting.Drawing.Unit.Cm(0.76200067996978759D));
            this.textBox173.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox173.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox173.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox173.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox173.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox173.Style.Font.Name = "Century Gothic";
            this.textBox173.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox173.StyleName = "Normal.TableHeader";
            // "(mm:ss)" likewise only tells the reader how durations are written. No time
            // formatting is applied by this box, and if the data cells change their format this
            // caption has to be edited by hand to match.
            this.textBox173.Value = "Average session duration (mm:ss)";
            // 
            // textBox188
            // 
            this.textBox188.Name = "textBox188";
            // textBox188 opens a run of five boxes, up to textBox195, that share the
            // 0.76200067996978759 cm height used by textBox168 to textBox173. Their widths add up
            // to 3.098 + 10.316 + 1.656 + 2.137 + 2.485 = 19.69 cm, so widening any one of them
            // adds directly to that total.
            this.textBox188.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0981156826019287D), Telerik.Reporting.Drawing.Unit.Cm(0.76200067996978759D));
            this.textBox188.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox188.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox188.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox188.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox188.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox188.Style.Font.Name = "Century Gothic";
            this.textBox188.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox188.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox188.StyleName = "Normal.TableHeader";
            this.textBox188.Value = "Employee";
            // 
            // textBox189
            // 
            this.textBox189.Name = "textBox189";
            // At 10.316 cm, textBox189 is more than three times as wide as any other box in this
            // method, which leaves room for long "Question / Answer" text. It is left-aligned with
            // the standard 0.1 inch padding, like the other word captions.
            this.textBox189.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.315799713134766D), Telerik.Reporting.Drawing.Unit.Cm(0.76200067996978759D));
            this.textBox189.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox189.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox189.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox189.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox189.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox189.Style.Font.Name = "Century Gothic";
            this.textBox189.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox189.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox189.StyleName = "Normal.TableHeader";
            this.textBox189.Value = "Question / Answer";
            // 
            // textBox190
            // 
            this.textBox190.Name = "textBox190";
            // textBox190 repeats textBox168 exactly: the same 1.6560419797897339 cm width, the
            // same "Total" caption and the same mix of centering and left padding. A change made
            // to one of them for consistency should be mirrored on the other.
            this.textBox190.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6560419797897339D), Telerik.Reporting.Drawing.Unit.Cm(0.76200067996978759D));
            this.textBox190.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox190.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox190.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox190.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox190.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox190.Style.Font.Name = "Century Gothic";
            this.textBox190.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox190.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox190.StyleName = "Normal.TableHeader";
            this.textBox190.Value = "Total";
            // 
            // textBox194
            // 
            this.textBox194.Format = "{0}";
            // textBox194 matches textBox172 in width (2.137 cm), in its "{0}" format and in its
            // caption, so the two "Percentage direct handling (%)" headers print identically.
            this.textBox194.Name = "textBox194";
            this.textBox194.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1371665000915527D), Telerik.Reporting.Drawing.Unit.Cm(0.76200067996978759D));
            this.textBox194.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox194.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox194.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox194.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox194.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox194.Style.Font.Name = "Century Gothic";
            this.textBox194.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox194.StyleName = "Normal.TableHeader";
            this.textBox194.Value = "Percentage direct handling (%)";
            // 
            // textBox195
            // 
            this.textBox195.Name = "textBox195";
            this.textBox195.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4852073192596436D), Telerik.Reporting.Drawing.Unit.Cm(0.76200067996978759D));
            this.textBox195.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox195.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox195.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox195.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox195.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox195.Style.Font.Name = "Century Gothic";
            this.textBox195.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox195.StyleName = "Normal.TableHeader";
            // This caption reads "Average duration (mm:ss)", whereas textBox173 reads "Average
            // session duration (mm:ss)". The two are separate literals, so editing one leaves the
            // other as it is.
            this.textBox195.Value = "Average duration (mm:ss)";
            // 
            // textBox196
            // 
            this.textBox196.Name = "textBox196";
            // From textBox196 to textBox198 the height is 0.76200062036514282 cm instead of
            // 0.76200067996978759. The difference, about 0.00000006 cm, comes from
            // single-precision rounding; both values are 0.762 cm, or 0.3 inch, for layout
            // purposes.
            this.textBox196.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926668643951416D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox196.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox196.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox196.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox196.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox196.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox196.Style.Font.Name = "Century Gothic";
            this.textBox196.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox196.StyleName = "Normal.TableHeader";
            // "Type" is also the caption of textBox193 further down. Each box keeps its own copy
            // of the string, so renaming one header does not rename the other.
            this.textBox196.Value = "Type";
            // 
            // textBox181
            // 
            this.textBox181.Name = "textBox181";
            this.textBox181.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.8311915397644043D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox181.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox181.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox181.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox181.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox181.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox181.Style.Font.Name = "Century Gothic";
            this.textBox181.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox181.StyleName = "Normal.TableHeader";
            // "Within standard" and "Outside standard" in the next box are plain captions; no
            // threshold or comparison is defined or applied anywhere in this method.
            this.textBox181.Value = "Within standard";
            // 
            // textBox191
            // 
            this.textBox191.Name = "textBox191";
            this.textBox191.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3044931888580322D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox191.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox191.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox191.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox191.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox191.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox191.Style.Font.Name = "Century Gothic";
            this.textBox191.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox191.StyleName = "Normal.TableHeader";
            this.textBox191.Value = "Outside standard";
            // 
            // textBox192
            // 
            this.textBox192.Name = "textBox192";
            // Counting textBox196, textBox181, textBox191, textBox192 and textBox198, the widths
            // add up to 2.593 + 2.831 + 3.304 + 2.183 + 2.106 = 13.02 cm.
            this.textBox192.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.18281626701355D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox192.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox192.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox192.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox192.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox192.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox192.Style.Font.Name = "Century Gothic";
            this.textBox192.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox192.StyleName = "Normal.TableHeader";
            this.textBox192.Value = "Total";
            // 
            // textBox198
            // 
            this.textBox198.Name = "textBox198";
            this.textBox198.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1058332920074463D), Telerik.Reporting.Drawing.Unit.Cm(0.76200062036514282D));
            this.textBox198.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox198.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox198.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox198.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox198.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox198.Style.Font.Name = "Century Gothic";
            this.textBox198.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox198.StyleName = "Normal.TableHeader";
            this.textBox198.Value = "Percentage";
            // 
            // textBox193
            // 
            this.textBox193.Name = "textBox193";
            // textBox193 is 2.5926663875579834 cm wide, while textBox196 is 2.5926668643951416 cm.
            // They differ by about 0.0000005 cm, so both print at 2.593 cm and the two "Type"
            // headers line up to the eye.
            this.textBox193.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5926663875579834D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox193.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox193.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox193.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox193.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox193.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox193.Style.Font.Name = "Century Gothic";
            this.textBox193.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox193.StyleName = "Normal.TableHeader";
            this.textBox193.Value = "Type";
            // 
            // textBox204
            // 
            this.textBox204.Name = "textBox204";
            this.textBox204.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3032495975494385D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox204.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox204.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox204.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox204.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox204.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox204.Style.Font.Name = "Century Gothic";
            this.textBox204.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox204.StyleName = "Normal.TableHeader";
            // "Weekday", "Public" and "Private" are all centered without padding, like the other
            // count-style captions set since textBox169.
            this.textBox204.Value = "Weekday";
            // 
            // textBox205
            // 
            this.textBox205.Name = "textBox205";
            this.textBox205.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.4724557399749756D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox205.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox205.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox205.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox205.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox205.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox205.Style.Font.Name = "Century Gothic";
            this.textBox205.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox205.StyleName = "Normal.TableHeader";
            this.textBox205.Value = "Public";
            // 
            // textBox206
            // 
            this.textBox206.Name = "textBox206";
            this.textBox206.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.38100004196167D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox206.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox206.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox206.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox206.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox206.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox206.Style.Font.Name = "Century Gothic";
            this.textBox206.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox206.StyleName = "Normal.TableHeader";
            this.textBox206.Value = "Private";
            // 
            // textBox207
            // 
            this.textBox207.Name = "textBox207";
            // Unit.Cm(2D) gives exactly 2 cm, while textBox274 further down is 1.9999985694885254
            // cm. Both measure 2 cm to within 0.000002 cm. The boxes from textBox193 to textBox207
            // add up to 2.593 + 3.303 + 2.472 + 2.381 + 2.000 = 12.75 cm.
            this.textBox207.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox207.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox207.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox207.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox207.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox207.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox207.Style.Font.Name = "Century Gothic";
            this.textBox207.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox207.StyleName = "Normal.TableHeader";
            this.textBox207.Value = "Total";
            // 
            // textBox266
            // 
            this.textBox266.Name = "textBox266";
            // textBox266 starts a run of eight boxes, ending with textBox258, that are all
            // left-aligned with 0.1 inch padding. This includes the placeholder-named column
            // captions. Their widths add up to 3.266 + 3.005 + 2.366 + 2.150 + 2.271 + 2.007 +
            // 2.000 + 2.317 = 19.38 cm.
            this.textBox266.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2656941413879395D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox266.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox266.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox266.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox266.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox266.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox266.Style.Font.Name = "Century Gothic";
            this.textBox266.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox266.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox266.StyleName = "Normal.TableHeader";
            this.textBox266.Value = "Employee";
            // 
            // textBox267
            // 
            this.textBox267.Name = "textBox267";
            this.textBox267.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.004988670349121D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox267.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox267.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox267.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox267.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox267.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox267.Style.Font.Name = "Century Gothic";
            this.textBox267.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox267.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox267.StyleName = "Normal.TableHeader";
            this.textBox267.Value = "Login";
            // 
            // textBox270
            // 
            this.textBox270.Name = "textBox270";
            this.textBox270.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.365656614303589D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox270.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox270.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox270.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox270.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox270.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox270.Style.Font.Name = "Century Gothic";
            this.textBox270.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox270.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox270.StyleName = "Normal.TableHeader";
            // "Column1" through "Column5" are printed literally as header text. The same five
            // captions are given again to textBox282 through textBox286, and because each box
            // holds its own string, renaming them means editing both sets.
            this.textBox270.Value = "Column1";
            // 
            // textBox271
            // 
            this.textBox271.Name = "textBox271";
            this.textBox271.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1495537757873535D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox271.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox271.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox271.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox271.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox271.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox271.Style.Font.Name = "Century Gothic";
            this.textBox271.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox271.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox271.StyleName = "Normal.TableHeader";
            this.textBox271.Value = "Column2";
            // 
            // textBox272
            // 
            this.textBox272.Name = "textBox272";
            this.textBox272.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2712628841400146D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox272.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox272.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox272.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox272.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox272.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox272.Style.Font.Name = "Century Gothic";
            this.textBox272.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox272.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox272.StyleName = "Normal.TableHeader";
            this.textBox272.Value = "Column3";
            // 
            // textBox273
            // 
            this.textBox273.Name = "textBox273";
            this.textBox273.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.006682872772217D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox273.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox273.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox273.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox273.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox273.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox273.Style.Font.Name = "Century Gothic";
            this.textBox273.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox273.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox273.StyleName = "Normal.TableHeader";
            // In this set, the boxes from textBox270 to textBox274 are between 2.000 and 2.366 cm
            // wide and add up to 10.79 cm.
            this.textBox273.Value = "Column4";
            // 
            // textBox274
            // 
            this.textBox274.Name = "textBox274";
            this.textBox274.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9999985694885254D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox274.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox274.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox274.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox274.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox274.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox274.Style.Font.Name = "Century Gothic";
            this.textBox274.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox274.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox274.StyleName = "Normal.TableHeader";
            this.textBox274.Value = "Column5";
            // 
            // textBox258
            // 
            this.textBox258.Name = "textBox258";
            this.textBox258.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.317499876022339D), Telerik.Reporting.Drawing.Unit.Cm(0.76200044155120849D));
            this.textBox258.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox258.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox258.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox258.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox258.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox258.Style.Font.Name = "Century Gothic";
            this.textBox258.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox258.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox258.StyleName = "Normal.TableHeader";
            // "Unknown" is a fixed caption like the rest; this method does not decide which rows
            // or values fall under it.
            this.textBox258.Value = "Unknown";
            // 
            // textBox277
            // 
            this.textBox277.Name = "textBox277";
            // From textBox277 on, the heights vary in the last digits: 0.76200014352798462,
            // 0.762000024318695 and 0.76200008392333984. All of these round to 0.762 cm, so the
            // boxes still share one visual height of 0.3 inch.
            this.textBox277.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2051689624786377D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox277.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox277.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox277.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox277.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox277.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox277.Style.Font.Name = "Century Gothic";
            this.textBox277.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox277.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox277.StyleName = "Normal.TableHeader";
            this.textBox277.Value = "Employee";
            // 
            // textBox278
            // 
            this.textBox278.Name = "textBox278";
            this.textBox278.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.133273124694824D), Telerik.Reporting.Drawing.Unit.Cm(0.762000024318695D));
            this.textBox278.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox278.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox278.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox278.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox278.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox278.Style.Font.Name = "Century Gothic";
            this.textBox278.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox278.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox278.StyleName = "Normal.TableHeader";
            this.textBox278.Value = "Login";
            // 
            // textBox279
            // 
            this.textBox279.Name = "textBox279";
            this.textBox279.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1699483394622803D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox279.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox279.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox279.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox279.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox279.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox279.Style.Font.Name = "Century Gothic";
            this.textBox279.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox279.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox279.StyleName = "Normal.TableHeader";
            // "Worked time", "Idle time" and "Productivity" stay left-aligned with padding, even
            // though "Total" and "Percentage" captions elsewhere in this method are centered.
            // Alignment here follows each box's own setting rather than any rule tied to the kind
            // of caption.
            this.textBox279.Value = "Worked time";
            // 
            // textBox280
            // 
            this.textBox280.Name = "textBox280";
            this.textBox280.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1220359802246094D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox280.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox280.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox280.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox280.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox280.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox280.Style.Font.Name = "Century Gothic";
            this.textBox280.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox280.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox280.StyleName = "Normal.TableHeader";
            this.textBox280.Value = "Idle time";
            // 
            // textBox281
            // 
            this.textBox281.Name = "textBox281";
            this.textBox281.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox281.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox281.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox281.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox281.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox281.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox281.Style.Font.Name = "Century Gothic";
            this.textBox281.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            // textBox281 is the only box in this method that gets a size but no TextAlign
            // assignment. Its horizontal alignment therefore comes from the "Normal.TableHeader"
            // rule or the text box default, not from these statements, while its padding is still
            // set to 0.1 inch.
            this.textBox281.StyleName = "Normal.TableHeader";
            this.textBox281.Value = "Productivity";
            // 
            // textBox282
            // 
            this.textBox282.Name = "textBox282";
            // The second "Column1" to "Column5" set, textBox282 to textBox286, is narrower, each
            // box between 1.599 and 1.697 cm. Together they add up to 1.610 + 1.599 + 1.677 +
            // 1.636 + 1.697 = 8.22 cm, against 10.79 cm for the first set.
            this.textBox282.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6101702451705933D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox282.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox282.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox282.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox282.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox282.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox282.Style.Font.Name = "Century Gothic";
            this.textBox282.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox282.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox282.StyleName = "Normal.TableHeader";
            this.textBox282.Value = "Column1";
            // 
            // textBox283
            // 
            this.textBox283.Name = "textBox283";
            this.textBox283.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5993138551712036D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox283.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox283.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox283.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox283.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox283.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox283.Style.Font.Name = "Century Gothic";
            this.textBox283.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox283.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox283.StyleName = "Normal.TableHeader";
            this.textBox283.Value = "Column2";
            // 
            // textBox284
            // 
            this.textBox284.Name = "textBox284";
            this.textBox284.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.677423119544983D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox284.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox284.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox284.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox284.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox284.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox284.Style.Font.Name = "Century Gothic";
            this.textBox284.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox284.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox284.StyleName = "Normal.TableHeader";
            this.textBox284.Value = "Column3";
            // 
            // textBox285
            // 
            this.textBox285.Name = "textBox285";
            this.textBox285.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.635827898979187D), Telerik.Reporting.Drawing.Unit.Cm(0.76200014352798462D));
            this.textBox285.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox285.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox285.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox285.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox285.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox285.Style.Font.Name = "Century Gothic";
            this.textBox285.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox285.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox285.StyleName = "Normal.TableHeader";
            this.textBox285.Value = "Column4";
            // 
            // textBox286
            // 
            this.textBox286.Name = "textBox286";
            this.textBox286.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.6971205472946167D), Telerik.Reporting.Drawing.Unit.Cm(0.76200008392333984D));
            this.textBox286.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox286.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox286.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox286.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox286.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox286.Style.Font.Name = "Century Gothic";
            this.textBox286.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox286.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox286.StyleName = "Normal.TableHeader";
            this.textBox286.Value = "Column5";
            // 
            // textBox293
            // 
            this.textBox293.Name = "textBox293";
            // textBox293 starts the last three sized boxes, whose widths add up to 3.245 + 2.793 +
            // 3.360 = 9.40 cm. Like the other "Employee" captions, it is left-aligned with 0.1
            // inch padding.
            this.textBox293.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509D), Telerik.Reporting.Drawing.Unit.Cm(0.762000024318695D));
            this.textBox293.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox293.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox293.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox293.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox293.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox293.Style.Font.Name = "Century Gothic";
            this.textBox293.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox293.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox293.StyleName = "Normal.TableHeader";
            this.textBox293.Value = "Employee";
            // 
            // textBox294
            // 
            this.textBox294.Name = "textBox294";
            // Here the height 0.7619999647140503 cm falls just below 0.762 rather than just above
            // it. The difference is about 0.00000004 cm, so it still renders at the same 0.3 inch
            // as every other header box.
            this.textBox294.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703D), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503D));
            this.textBox294.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox294.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox294.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox294.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox294.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox294.Style.Font.Name = "Century Gothic";
            this.textBox294.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox294.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox294.StyleName = "Normal.TableHeader";
            this.textBox294.Value = "Total session";
            // 
            // textBox295
            // 
            this.textBox295.Name = "textBox295";
            this.textBox295.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.360488176345825D), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503D));
            this.textBox295.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox295.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox295.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox295.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox295.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox295.Style.Font.Name = "Century Gothic";
            this.textBox295.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox295.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox295.StyleName = "Normal.TableHeader";
            // "Average total time" is a third separate wording for an average next to "Average
            // session duration (mm:ss)" and "Average duration (mm:ss)". Unlike those two, it
            // carries no "(mm:ss)" hint.
            this.textBox295.Value = "Average total time";
            // 
            // textBox296
            // 
            this.textBox296.Name = "textBox296";
        }
    }
}

#pragma warning restore 1591
