namespace Dorneno.Kcs.Reports.Native
{
	partial class GeneralQuarterlyReport 
	{
		#region Component Designer generated code
		
		/// <summary>
		/// Required method for telerik Reporting designer support.
		/// Do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeHeaderLetterAndEmployeeProductivity()
		{
            this.textBox296.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox296.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox296.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox296.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox296.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox296.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox296.Style.Font.Name = "Century Gothic"; 
            this.textBox296.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox296.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox296.StyleName = "Normal.TableHeader"; 
            this.textBox296.Value = "Average handling time";
            // 
            // textBox297
            // 
            this.textBox297.Name = "textBox297";
            this.textBox297.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.160259962081909), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951));  
            this.textBox297.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox297.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox297.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox297.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox297.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox297.Style.Font.Name = "Century Gothic"; 
            this.textBox297.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox297.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox297.StyleName = "Normal.TableHeader"; 
            this.textBox297.Value = "Average parked time";
            // 
            // textBox298
            // 
            this.textBox298.Name = "textBox298";
            this.textBox298.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.938013792037964), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox298.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox298.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox298.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox298.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox298.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox298.Style.Font.Name = "Century Gothic"; 
            this.textBox298.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox298.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox298.StyleName = "Normal.TableHeader"; 
            this.textBox298.Value = "Average per hour";
            // 
            // textBox325
            // 
            this.textBox325.Name = "textBox325";
            this.textBox325.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951));  
            this.textBox325.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox325.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox325.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox325.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox325.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox325.Style.Font.Name = "Century Gothic"; 
            this.textBox325.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox325.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox325.StyleName = "Normal.TableHeader"; 
            this.textBox325.Value = "Employee";
            // 
            // textBox326
            // 
            this.textBox326.Name = "textBox326";
            this.textBox326.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503));  
            this.textBox326.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox326.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox326.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox326.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox326.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox326.Style.Font.Name = "Century Gothic"; 
            this.textBox326.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox326.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox326.StyleName = "Normal.TableHeader"; 
            this.textBox326.Value = "Total session";
            // 
            // textBox327
            // 
            this.textBox327.Name = "textBox327";
            this.textBox327.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.360488176345825), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503));  
            this.textBox327.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox327.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox327.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox327.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox327.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox327.Style.Font.Name = "Century Gothic"; 
            this.textBox327.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox327.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox327.StyleName = "Normal.TableHeader"; 
            this.textBox327.Value = "Average total time";
            // 
            // textBox328
            // 
            this.textBox328.Name = "textBox328";
            this.textBox328.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox328.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox328.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox328.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox328.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox328.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox328.Style.Font.Name = "Century Gothic"; 
            this.textBox328.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox328.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox328.StyleName = "Normal.TableHeader"; 
            this.textBox328.Value = "Average handling time";
            // 
            // textBox329
            // 
            this.textBox329.Name = "textBox329";
            this.textBox329.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.160259962081909), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951));  
            this.textBox329.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox329.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox329.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox329.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox329.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox329.Style.Font.Name = "Century Gothic"; 
            this.textBox329.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox329.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox329.StyleName = "Normal.TableHeader"; 
            this.textBox329.Value = "Average parked time";
            // 
            // textBox330
            // 
            this.textBox330.Name = "textBox330";
            this.textBox330.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.938013792037964), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox330.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox330.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox330.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox330.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox330.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox330.Style.Font.Name = "Century Gothic"; 
            this.textBox330.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox330.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox330.StyleName = "Normal.TableHeader"; 
            this.textBox330.Value = "Average per hour";
            // 
            // textBox303
            // 
            this.textBox303.Name = "textBox303";
            this.textBox303.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.244520425796509), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951));  
            this.textBox303.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox303.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox303.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox303.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox303.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox303.Style.Font.Name = "Century Gothic"; 
            this.textBox303.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox303.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox303.StyleName = "Normal.TableHeader"; 
            this.textBox303.Value = "Employee";
            // 
            // textBox304
            // 
            this.textBox304.Name = "textBox304";
            this.textBox304.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.793323516845703), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503));  
            this.textBox304.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox304.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox304.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox304.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox304.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox304.Style.Font.Name = "Century Gothic"; 
            this.textBox304.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox304.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox304.StyleName = "Normal.TableHeader"; 
            this.textBox304.Value = "Total session";
            // 
            // textBox305
            // 
            this.textBox305.Name = "textBox305";
            this.textBox305.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.360488176345825), Telerik.Reporting.Drawing.Unit.Cm(0.7619999647140503));  
            this.textBox305.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox305.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox305.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox305.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox305.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox305.Style.Font.Name = "Century Gothic"; 
            this.textBox305.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox305.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox305.StyleName = "Normal.TableHeader"; 
            this.textBox305.Value = "Average total time";
            // 
            // textBox306
            // 
            this.textBox306.Name = "textBox306";
            this.textBox306.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6100544929504395), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox306.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox306.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox306.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox306.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox306.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox306.Style.Font.Name = "Century Gothic"; 
            this.textBox306.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox306.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox306.StyleName = "Normal.TableHeader"; 
            this.textBox306.Value = "Average handling time";
            // 
            // textBox307
            // 
            this.textBox307.Name = "textBox307";
            this.textBox307.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.160259962081909), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951));  
            this.textBox307.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox307.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox307.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox307.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox307.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox307.Style.Font.Name = "Century Gothic"; 
            this.textBox307.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox307.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox307.StyleName = "Normal.TableHeader"; 
            this.textBox307.Value = "Average parked time";
            // 
            // textBox308
            // 
            this.textBox308.Name = "textBox308";
            this.textBox308.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.938013792037964), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox308.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox308.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox308.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox308.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox308.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox308.Style.Font.Name = "Century Gothic"; 
            this.textBox308.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox308.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox308.StyleName = "Normal.TableHeader"; 
            this.textBox308.Value = "Average per hour";
            // 
            // textBox352
            // 
            this.textBox352.Name = "textBox352";
            this.textBox352.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.43552303314209), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951));  
            this.textBox352.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox352.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox352.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox352.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox352.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox352.Style.Font.Name = "Century Gothic"; 
            this.textBox352.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox352.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox352.StyleName = "Normal.TableHeader"; 
            this.textBox352.Value = "Employee";
            // 
            // textBox369
            // 
            this.textBox369.Name = "textBox369";
            this.textBox369.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.116666793823242), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox369.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox369.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox369.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox369.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox369.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox369.Style.Font.Name = "Century Gothic"; 
            this.textBox369.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox369.StyleName = "Normal.TableHeader"; 
            this.textBox369.Value = "Handled email count";
            // 
            // textBox367
            // 
            this.textBox367.Name = "textBox367";
            this.textBox367.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.745823383331299), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951));  
            this.textBox367.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox367.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox367.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox367.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox367.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox367.Style.Font.Name = "Century Gothic"; 
            this.textBox367.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox367.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox367.StyleName = "Normal.TableHeader"; 
            this.textBox367.Value = "Handling per hours";
            // 
            // textBox368
            // 
            this.textBox368.Name = "textBox368";
            this.textBox368.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.058987617492676), Telerik.Reporting.Drawing.Unit.Cm(0.7620000243186951));  
            this.textBox368.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox368.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox368.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox368.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox368.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox368.Style.Font.Name = "Century Gothic"; 
            this.textBox368.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612); 
            this.textBox368.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left; 
            this.textBox368.StyleName = "Normal.TableHeader"; 
            this.textBox368.Value = "Handling per seconds";
            // 
            // textBox100
            // 
            this.textBox100.Name = "textBox100";
            this.textBox100.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.4661905765533447), Telerik.Reporting.Drawing.Unit.Cm(0.7620005011558533));  
            this.textBox100.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox100.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox100.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox100.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox100.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox100.Style.Font.Name = "Century Gothic"; 
            this.textBox100.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox100.StyleName = "Normal.TableHeader"; 
            this.textBox100.Value = "Total received";
            // 
            // textBox101
            // 
            this.textBox101.Name = "textBox101";
            this.textBox101.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.3468265533447266), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846));  
            this.textBox101.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox101.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox101.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox101.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox101.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox101.Style.Font.Name = "Century Gothic"; 
            this.textBox101.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox101.StyleName = "Normal.TableHeader"; 
            this.textBox101.Value = "Total handled";
            // 
            // textBox102
            // 
            this.textBox102.Name = "textBox102";
            this.textBox102.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.931333065032959), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846));  
            this.textBox102.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox102.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox102.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox102.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox102.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox102.Style.Font.Name = "Century Gothic"; 
            this.textBox102.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox102.StyleName = "Normal.TableHeader"; 
            this.textBox102.Value = "Total pending";
            // 
            // textBox345
            // 
            this.textBox345.Name = "textBox345";
            this.textBox345.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.345179080963135), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox345.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox345.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox345.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox345.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox345.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox345.Style.Font.Name = "Century Gothic"; 
            this.textBox345.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox345.StyleName = "Normal.TableHeader"; 
            this.textBox345.Value = "Total Session";
            // 
            // textBox347
            // 
            this.textBox347.Name = "textBox347";
            this.textBox347.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0684893131256104), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox347.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox347.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox347.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox347.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox347.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox347.Style.Font.Name = "Century Gothic"; 
            this.textBox347.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox347.StyleName = "Normal.TableHeader"; 
            this.textBox347.Value = "Column1";
            // 
            // textBox348
            // 
            this.textBox348.Name = "textBox348";
            this.textBox348.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0102789402008057), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846));  
            this.textBox348.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox348.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox348.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox348.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox348.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox348.Style.Font.Name = "Century Gothic"; 
            this.textBox348.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox348.StyleName = "Normal.TableHeader"; 
            this.textBox348.Value = "Column2";
            // 
            // textBox349
            // 
            this.textBox349.Name = "textBox349";
            this.textBox349.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0583336353302), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846));  
            this.textBox349.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox349.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox349.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox349.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox349.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox349.Style.Font.Name = "Century Gothic"; 
            this.textBox349.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox349.StyleName = "Normal.TableHeader"; 
            this.textBox349.Value = "Column3";
            // 
            // textBox350
            // 
            this.textBox350.Name = "textBox350";
            this.textBox350.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.7678213119506836), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox350.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox350.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox350.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox350.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox350.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox350.Style.Font.Name = "Century Gothic"; 
            this.textBox350.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox350.StyleName = "Normal.TableHeader"; 
            this.textBox350.Value = "Column4";
            // 
            // textBox351
            // 
            this.textBox351.Name = "textBox351";
            this.textBox351.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.079498291015625), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox351.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox351.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox351.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox351.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox351.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox351.Style.Font.Name = "Century Gothic"; 
            this.textBox351.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox351.StyleName = "Normal.TableHeader"; 
            this.textBox351.Value = "Column5";
            // 
            // textBox360
            // 
            this.textBox360.Name = "textBox360";
            this.textBox360.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.899737358093262), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox360.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox360.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox360.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox360.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox360.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox360.Style.Font.Name = "Century Gothic"; 
            this.textBox360.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox360.StyleName = "Normal.TableHeader"; 
            this.textBox360.Value = "Total session";
            // 
            // textBox361
            // 
            this.textBox361.Name = "textBox361";
            this.textBox361.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.5848023891448975), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox361.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox361.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox361.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox361.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox361.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox361.Style.Font.Name = "Century Gothic"; 
            this.textBox361.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox361.StyleName = "Normal.TableHeader"; 
            this.textBox361.Value = "Time in INBOX";
            // 
            // textBox362
            // 
            this.textBox362.Name = "textBox362";
            this.textBox362.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2387661933898926), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846));  
            this.textBox362.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox362.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox362.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox362.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox362.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox362.Style.Font.Name = "Century Gothic"; 
            this.textBox362.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox362.StyleName = "Normal.TableHeader"; 
            this.textBox362.Value = "Within Service level";
            // 
            // textBox363
            // 
            this.textBox363.Name = "textBox363";
            this.textBox363.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.286069631576538), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox363.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox363.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox363.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox363.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox363.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox363.Style.Font.Name = "Century Gothic"; 
            this.textBox363.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox363.StyleName = "Normal.TableHeader"; 
            this.textBox363.Value = "Outside service level";
            // 
            // textBox364
            // 
            this.textBox364.Name = "textBox364";
            this.textBox364.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2818808555603027), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398));  
            this.textBox364.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox364.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox364.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox364.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox364.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox364.Style.Font.Name = "Century Gothic"; 
            this.textBox364.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox364.StyleName = "Normal.TableHeader"; 
            this.textBox364.Value = "Handling time";
            // 
            // textBox365
            // 
            this.textBox365.Name = "textBox365";
            this.textBox365.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3067498207092285), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846));  
            this.textBox365.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox365.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox365.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox365.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox365.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox365.Style.Font.Name = "Century Gothic"; 
            this.textBox365.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox365.StyleName = "Normal.TableHeader"; 
            this.textBox365.Value = "Parked time (HH:MM:SS)";
            // 
            // textBox366
            // 
            this.textBox366.Name = "textBox366";
            this.textBox366.Size  = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.3696203231811523), Telerik.Reporting.Drawing.Unit.Cm(0.7620001435279846));  
            this.textBox366.Style.BackgroundColor = System.Drawing.Color.Lavender; 
            this.textBox366.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox366.Style.BorderColor.Default = System.Drawing.Color.Transparent; 
            this.textBox366.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox366.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.NotSet; 
            this.textBox366.Style.Font.Name = "Century Gothic"; 
            this.textBox366.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center; 
            this.textBox366.StyleName = "Normal.TableHeader"; 
            this.textBox366.Value = "Total duration";
            // 
            // header
            // 
            this.header.Height = Telerik.Reporting.Drawing.Unit.Inch(1.382467269897461);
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
            this.pnlHeaderSplitter.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(3.301466941833496));
            this.pnlHeaderSplitter.Name = "pnlHeaderSplitter";
            this.pnlHeaderSplitter.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.093000411987305), Telerik.Reporting.Drawing.Unit.Cm(0.20999999344348907));
            // 
            // shpHeaderLine
            // 
            this.shpHeaderLine.Docking = Telerik.Reporting.DockingStyle.Top;
            this.shpHeaderLine.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.shpHeaderLine.Name = "shpHeaderLine";
            this.shpHeaderLine.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shpHeaderLine.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.093000411987305), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036));
            this.shpHeaderLine.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.shpHeaderLine.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Point(2D);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.pnlLogo,
            this.pnlTitle});
            this.pnlHeader.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195), Telerik.Reporting.Drawing.Unit.Inch(1.223701000213623));
            // 
            // pnlLogo
            // 
            this.pnlLogo.Docking = Telerik.Reporting.DockingStyle.Right;
            this.pnlLogo.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.customerLogoPictureBox});
            this.pnlLogo.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(15.998001098632812), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.559999942779541), Telerik.Reporting.Drawing.Unit.Inch(1.223701000213623));
            // 
            // customerLogoPictureBox
            // 
            this.customerLogoPictureBox.Docking = Telerik.Reporting.DockingStyle.Right;
            this.customerLogoPictureBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.customerLogoPictureBox.Name = "customerLogoPictureBox";
            this.customerLogoPictureBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.559999942779541), Telerik.Reporting.Drawing.Unit.Inch(1.223701000213623));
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
            this.pnlTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0.09999998658895493));
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998100280761719), Telerik.Reporting.Drawing.Unit.Inch(1.1237009763717651));
            // 
            // textBox95
            // 
            this.textBox95.Docking = Telerik.Reporting.DockingStyle.Top;
            this.textBox95.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0D));
            this.textBox95.Name = "textBox95";
            this.textBox95.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998100280761719), Telerik.Reporting.Drawing.Unit.Inch(0.36732277274131775));
            this.textBox95.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(112)))), ((int)(((byte)(192)))));
            this.textBox95.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(16D);
            this.textBox95.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox95.Value = "= Parameters.Title.Value";
            // 
            // txtDepartmentTitle
            // 
            this.txtDepartmentTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010012308484874666), Telerik.Reporting.Drawing.Unit.Cm(1.692399501800537));
            this.txtDepartmentTitle.Name = "txtDepartmentTitle";
            this.txtDepartmentTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998100280761719), Telerik.Reporting.Drawing.Unit.Inch(0.25));
            this.txtDepartmentTitle.Style.Color = System.Drawing.Color.Firebrick;
            this.txtDepartmentTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.txtDepartmentTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.txtDepartmentTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtDepartmentTitle.Value = "Afdeling : {Parameters.Department.Value}";
            // 
            // subTitleTextBox
            // 
            this.subTitleTextBox.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(3.941853719879873E-05), Telerik.Reporting.Drawing.Unit.Inch(0.9237009882926941));
            this.subTitleTextBox.Name = "subTitleTextBox";
            this.subTitleTextBox.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998000144958496), Telerik.Reporting.Drawing.Unit.Inch(0.20000000298023224));
            this.subTitleTextBox.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.subTitleTextBox.Style.Font.Name = "Century Gothic";
            this.subTitleTextBox.Value = "({Parameters.StartDate.Value.ToString(\"dd-MM-yyyy\")} - {Parameters.EndDate.Value.To" +
    "String(\"dd-MM-yyyy\")})";
            // 
            // textLocationName
            // 
            this.textLocationName.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.00010076903708977625), Telerik.Reporting.Drawing.Unit.Cm(1.0571993589401245));
            this.textLocationName.Name = "textLocationName";
            this.textLocationName.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.998100280761719), Telerik.Reporting.Drawing.Unit.Inch(0.25));
            this.textLocationName.Style.Color = System.Drawing.Color.Firebrick;
            this.textLocationName.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.textLocationName.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textLocationName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textLocationName.Value = "Locatie : {Parameters.Location.Value}";
            // 
            // txtLocalGroupTitle
            // 
            this.txtLocalGroupTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.027000000700354576), Telerik.Reporting.Drawing.Unit.Cm(1.7109999656677246));
            this.txtLocalGroupTitle.Name = "txtLocalGroupTitle";
            this.txtLocalGroupTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.947999954223633), Telerik.Reporting.Drawing.Unit.Inch(0.25));
            this.txtLocalGroupTitle.Style.Color = System.Drawing.Color.Firebrick;
            this.txtLocalGroupTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(12D);
            this.txtLocalGroupTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.txtLocalGroupTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.txtLocalGroupTitle.Value = "Lokale groepen : {Parameters.LocalGroup.Value}";
            // 
            // txtUserRoleTitle
            // 
            this.txtUserRoleTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.027), Telerik.Reporting.Drawing.Unit.Cm(1.711));
            this.txtUserRoleTitle.Name = "txtUserRoleTitle";
            this.txtUserRoleTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(15.948), Telerik.Reporting.Drawing.Unit.Inch(0.25));
            this.txtUserRoleTitle.Style.Color = System.Drawing.Color.Firebrick;
        }
		#endregion
	}
}
