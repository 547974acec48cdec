/*
 * Takes the next pre-built text box from textboxRowDataList at the shared textboxRowdataCounter,
 * styles it as a row-data cell with a dashed light-gray bottom border, sets its text and fixed
 * size, then advances the counter.
 */
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;


namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for LocationQuarterlyReport.
    /// </summary>
    public partial class LocationQuarterlyReport : Telerik.Reporting.Report
    {
        private TextBox GetTextboxForRowdata(string textValue, HorizontalAlign horizontalAlign = HorizontalAlign.Center, Color? backgroundColor = null)
        {
            TextBox textBox = this.textboxRowDataList[textboxRowdataCounter];
            textBox.Style.BorderColor.Bottom = Color.LightGray;
            textBox.Style.BorderStyle.Bottom = BorderType.Dashed;
            textBox.Style.TextAlign = horizontalAlign;
            // With no color given, the box keeps whatever background it already had.
            if (backgroundColor != null)
            {
                textBox.Style.BackgroundColor = (Color)backgroundColor;
            }
            textBox.Style.VerticalAlign = VerticalAlign.Middle;
            textBox.Value = textValue;
            textBox.Size = new SizeU(Unit.Inch(0.64), Unit.Inch(0.20000021159648895));

            // Each call uses up one box, so successive calls fill the list in order.
            textboxRowdataCounter++;

            return textBox;
        }
    }
}
