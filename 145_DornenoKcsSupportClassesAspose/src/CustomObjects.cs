using System.Collections.Generic;

namespace Dorneno.Kcs.SupportClasses.Aspose
{
	/// <summary>
	/// Object to be sent to the converter class to fill the datatable
	/// </summary>
	public class CustomObjects
	{
		/// <summary>
		/// List of objects
		/// </summary>
		public ICollection<object> List { get; set; }

		/// <summary>
		/// Name of the properties
		/// </summary>
		public string[] PropertyName { get; set; }

		/// <summary>
		/// Show or hide the property name
		/// </summary>
		public bool IsPropertyNameShown { get; set; }

		/// <summary>
		/// Option to calculate the formula
		/// </summary>
		public bool IsCalculateFormula { get; set; }

		/// <summary>
		/// Option to create Summary
		/// </summary>
		public bool CreateSummary { get; set; }

		/// <summary>
		/// First row of the formula
		/// </summary>
		public int FirstRow { get; set; }

		/// <summary>
		/// First Column of the formula
		/// </summary>
		public int FirstColumn { get; set; }

		/// <summary>
		/// Total Column index
		/// </summary>
		public int TotalColmuns { get; set; }

		/// <summary>
		/// Total rows of the formula
		/// </summary>
		public int TotalFormulaRows { get; set; }

		/// <summary>
		/// Summary title to add the formula
		/// </summary>
		public string SummaryTitle { get; set; }

		/// <summary>
		/// Title of period used
		/// </summary>
		public string PeriodTitle { get; set; }

		/// <summary>
		/// Report type is quarter or not
		/// </summary>
		public bool IsQuarterReportType { get; set; }

		/// <summary>
		/// Call back note average handling time
		/// </summary>
		public int CallbackNoteAverageHandlingTime { get; set; }
	}
}
