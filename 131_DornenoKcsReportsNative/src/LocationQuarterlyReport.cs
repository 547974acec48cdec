/*
 * Declares the state of a Telerik report class that derives from Telerik.Reporting.Report; only
 * field declarations appear here. A first block keeps working objects that start as null or false:
 * report settings, a location data builder, a quarterly data source, five lists of text boxes, one
 * list of graphs, four formatting rules and a yearly flag. The remaining fields are private
 * references to the report's sections and to the panels, text boxes, HTML text boxes, shapes,
 * graphs, axes, coordinate systems, bar series, tables and crosstabs placed in them. Every one of
 * these references is null until it is assigned, so any code that dereferences one must run after
 * that assignment or it throws a NullReferenceException.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Reports.DataSource;

namespace Dorneno.Kcs.Reports.Native
{
	/// <summary>
	/// Summary description for LocationQuarterlyReport.
	/// </summary>
	public partial class LocationQuarterlyReport : Telerik.Reporting.Report
	{
		//member variable
		ReportSettings reportSettings = null;
		//member variable
		LocationReportDataBuilder reportDataBuilder = null;
		//member variable
		QuarterlyLocationReportDataSource quarterlyReportDataSource = null;
		//member variable
		List<Telerik.Reporting.TextBox> verticalTextBoxList = null;
		//member variable
		List<Telerik.Reporting.TextBox> headerTextBoxList = null;
		//member variable
		List<Telerik.Reporting.TextBox> blankHeaderTextBoxList = null;
		//member variable
		List<Telerik.Reporting.TextBox> employeeHeaderTextBoxList = null;
		//member variable
		List<Telerik.Reporting.TextBox> employeeBlankHeaderTextBoxList = null;
		//member variable
		List<Telerik.Reporting.Graph> colorPaletteGraphList = null;
		//member variable
		Telerik.Reporting.Drawing.FormattingRule formattingRule = null;
		//member variable
		Telerik.Reporting.Drawing.FormattingRule formattingRuleBlank = null;
		//member variable
		Telerik.Reporting.Drawing.FormattingRule employeeFormattingRule = null;
		//member variable
		Telerik.Reporting.Drawing.FormattingRule employeeFormattingRuleBlank = null;
		//member variable
		Boolean isYearlyReport = false;
		/// <summary>
		/// Telerik renders the page header and page footer once per output page, and the detail
		/// section once for each record the report's data source yields. Items placed in the page
		/// sections therefore cannot rely on a current data record the way detail items can.
		/// </summary>
		private Telerik.Reporting.PageHeaderSection header;
		private Telerik.Reporting.DetailSection detail;
		private Telerik.Reporting.PageFooterSection footer;
		/// <summary>
		/// A Telerik List is a data item with its own DataSource. It repeats its content once per
		/// record of that source, independently of the detail section's repetition, and yields no
		/// repeated content when that source returns no records.
		/// </summary>
		private Telerik.Reporting.List list3;
		private Telerik.Reporting.Panel panel3;
		private Telerik.Reporting.TextBox textBox12;
		private Telerik.Reporting.TextBox textBox13;
		/// <summary>
		/// A Panel only groups items. Its children are positioned relative to it and are hidden
		/// along with it when its Visible is false, so a panel is the unit for switching a whole
		/// block of the report on or off.
		/// </summary>
		private Telerik.Reporting.Panel pnlHeaderSplitter;
		/// <summary>
		/// A Shape draws a line or figure and carries no data. Whether it draws a line or something
		/// else comes from its ShapeType, not from its field name.
		/// </summary>
		private Telerik.Reporting.Shape shpHeaderLine;
		private Telerik.Reporting.Panel pnlHeader;
		private Telerik.Reporting.Panel pnlLogo;
		/// <summary>
		/// A PictureBox renders whatever its Value resolves to at render time, which Telerik
		/// accepts as an image object, a file path or URL, or an expression.
		/// </summary>
		private Telerik.Reporting.PictureBox customerLogoPictureBox;
		private Telerik.Reporting.Panel pnlTitle;
		private Telerik.Reporting.TextBox subTitleTextBox;
		private Telerik.Reporting.TextBox txtDepartmentTitle;
		private Telerik.Reporting.TextBox txtLocalGroupTitle;
		private Telerik.Reporting.TextBox textBox15;
		private Telerik.Reporting.TextBox textBox16;
		private Telerik.Reporting.TextBox textBox10;
		private Telerik.Reporting.TextBox textBox11;
		private Telerik.Reporting.Panel panelContactsPerChannel;
		/// <summary>
		/// An HtmlTextBox renders its Value as a limited HTML subset, so tags such as bold or line
		/// breaks are formatted. The same markup placed in a plain TextBox, like the title declared
		/// next to it, would print literally.
		/// </summary>
		private Telerik.Reporting.HtmlTextBox txtContactsPerChannelDescription;
		private Telerik.Reporting.TextBox txtContactsPerChannelTitle;
		private Telerik.Reporting.Shape shape2;
		/// <summary>
		/// Axes are separate fields because a Telerik coordinate system only references its axes: a
		/// cartesian system takes an X and a Y axis, and a polar system takes an angular and a
		/// radial one. The numeric suffixes run out of order here (2, 1, 3, 5, then 10, 9), so they
		/// give no hint of which system or graph uses which axis.
		/// </summary>
		private Telerik.Reporting.GraphAxis graphAxis2;
		private Telerik.Reporting.GraphAxis graphAxis1;
		private Telerik.Reporting.GraphAxis graphAxis3;
		private Telerik.Reporting.GraphAxis graphAxis5;
		/// <summary>
		/// A graph can hold more than one coordinate system, each with its own series and axes. A
		/// cartesian system places category values along X and numeric values along Y.
		/// </summary>
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem3;
		private Telerik.Reporting.GraphAxis graphAxis10;
		private Telerik.Reporting.GraphAxis graphAxis9;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem4;
		private Telerik.Reporting.GraphAxis graphAxis12;
		private Telerik.Reporting.GraphAxis graphAxis11;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem2;
		private Telerik.Reporting.GraphAxis graphAxis8;
		private Telerik.Reporting.GraphAxis graphAxis7;
		/// <summary>
		/// A Telerik Graph draws its series inside its coordinate systems and binds to its own
		/// DataSource, separate from the report's. Each graph's data therefore has to be supplied
		/// to that graph itself, not only to the report.
		/// </summary>
		private Telerik.Reporting.Graph grphContactsPerChannel;
		private Telerik.Reporting.GraphAxis graphAxis13;
		private Telerik.Reporting.GraphAxis graphAxis14;
		private Telerik.Reporting.Panel panelContactsPerHandling;
		private Telerik.Reporting.HtmlTextBox txtContactsPerHandlingDescription;
		private Telerik.Reporting.TextBox txtContactsPerHandlingTitle;
		private Telerik.Reporting.Shape shape3;
		private Telerik.Reporting.Graph grphContactsPerHandling;
		private Telerik.Reporting.GraphAxis graphAxis15;
		private Telerik.Reporting.GraphAxis graphAxis16;
		private Telerik.Reporting.Panel panelPhone;
		private Telerik.Reporting.GraphAxis graphAxis17;
		private Telerik.Reporting.GraphAxis graphAxis18;
		private Telerik.Reporting.Panel panelEmail;
		private Telerik.Reporting.TextBox textBox28;
		private Telerik.Reporting.TextBox textBox29;
		private Telerik.Reporting.TextBox textBox30;
		private Telerik.Reporting.GraphAxis graphAxis23;
		private Telerik.Reporting.GraphAxis graphAxis24;
		/// <summary>
		/// In a polar coordinate system, as Telerik uses for pie and donut charts, the angular axis
		/// gives each category a share of the circle in proportion to its value. For values 30 and
		/// 10, the first takes 30/40 of 360, which is 270 degrees, and the second takes 90.
		/// </summary>
		private Telerik.Reporting.PolarCoordinateSystem polarCoordinateSystem5;
		private Telerik.Reporting.GraphAxis graphAxis25;
		private Telerik.Reporting.GraphAxis graphAxis26;
		private Telerik.Reporting.TextBox textBox34;
		private Telerik.Reporting.TextBox textBox35;
		private Telerik.Reporting.Panel panelContactsPerQuestionAnswer;
		private Telerik.Reporting.HtmlTextBox txtContactsPerQuestionAnswerDescription;
		private Telerik.Reporting.TextBox txtContactsPerQuestionAnswerTitle;
		private Telerik.Reporting.Shape shape6;
		private Telerik.Reporting.HtmlTextBox txtContactsPerQuestionTitle;
		private Telerik.Reporting.HtmlTextBox txtContactsPerAnswerTitle;
		private Telerik.Reporting.HtmlTextBox txtContactPerTopicTotalCaption;
		private Telerik.Reporting.Panel panelCallbackNotes;
		private Telerik.Reporting.HtmlTextBox txtCallbackNotesDescription;
		private Telerik.Reporting.TextBox txtCallbackNotesTitle;
		private Telerik.Reporting.Shape shape7;
		private Telerik.Reporting.HtmlTextBox txtTotalCallbackNotesCreated;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem8;
		private Telerik.Reporting.GraphAxis graphAxis30;
		private Telerik.Reporting.GraphAxis graphAxis29;
		private Telerik.Reporting.TextBox textBox27;
		private Telerik.Reporting.TextBox textBox36;
		private Telerik.Reporting.TextBox textBox37;
		private Telerik.Reporting.TextBox textBox31;
		private Telerik.Reporting.TextBox textBox32;
		private Telerik.Reporting.TextBox textBox33;
		private Telerik.Reporting.Graph grphTasksStatusCount;
		private Telerik.Reporting.GraphAxis graphAxis27;
		private Telerik.Reporting.GraphAxis graphAxis28;
		private Telerik.Reporting.Panel panelCallbackNotesAverageHandlingTime;
		private Telerik.Reporting.HtmlTextBox txtCallbackNotesAverageHandlingTimeDescription;
		private Telerik.Reporting.TextBox txtCallbackNotesAverageHandlingTimeTitle;
		private Telerik.Reporting.Shape shape8;
		private Telerik.Reporting.Panel panelCallbackFailedAttempts;
		private Telerik.Reporting.HtmlTextBox txtCallbackFailedAttemptsDescription;
		private Telerik.Reporting.TextBox txtCallbackFailedAttemptsTitle;
		private Telerik.Reporting.Shape shape9;
		private Telerik.Reporting.HtmlTextBox txtTotalFailedAttempts;
		private Telerik.Reporting.Panel panelTotalCreatedCasesDocuments;
		private Telerik.Reporting.HtmlTextBox txtTotalCreatedCasesDocumentsDescription;
		private Telerik.Reporting.TextBox txtTotalCreatedCasesDocumentsTitle;
		private Telerik.Reporting.Shape shape10;
		private Telerik.Reporting.Panel panelPopularProducts;
		private Telerik.Reporting.HtmlTextBox txtPopularProductsDescription;
		private Telerik.Reporting.TextBox txtPopularProductsTitle;
		private Telerik.Reporting.Shape shape11;
		private Telerik.Reporting.Panel panelPopularFaq;
		private Telerik.Reporting.HtmlTextBox txtPopularFaqDescription;
		private Telerik.Reporting.TextBox txtPopularFaqTitle;
		private Telerik.Reporting.Shape shape12;
		private Telerik.Reporting.GraphAxis graphAxis31;
		private Telerik.Reporting.GraphAxis graphAxis32;
		private Telerik.Reporting.PolarCoordinateSystem polarCoordinateSystem8;
		private Telerik.Reporting.GraphAxis graphAxis33;
		private Telerik.Reporting.GraphAxis graphAxis34;
		private Telerik.Reporting.PolarCoordinateSystem polarCoordinateSystem9;
		private Telerik.Reporting.GraphAxis graphAxis35;
		private Telerik.Reporting.GraphAxis graphAxis36;
		private Telerik.Reporting.PolarCoordinateSystem polarCoordinateSystem10;
		private Telerik.Reporting.GraphAxis graphAxis37;
		private Telerik.Reporting.GraphAxis graphAxis38;
		private Telerik.Reporting.PolarCoordinateSystem polarCoordinateSystem11;
		private Telerik.Reporting.GraphAxis graphAxis39;
		private Telerik.Reporting.GraphAxis graphAxis40;
		private Telerik.Reporting.GraphAxis graphAxis44;
		private Telerik.Reporting.GraphAxis graphAxis43;
		private Telerik.Reporting.GraphAxis graphAxis46;
		private Telerik.Reporting.GraphAxis graphAxis45;
		private Telerik.Reporting.GraphAxis graphAxis52;
		private Telerik.Reporting.GraphAxis graphAxis51;
		private Telerik.Reporting.Graph grphCreatedCasesDocumentsCount;
		private Telerik.Reporting.GraphAxis graphAxis53;
		private Telerik.Reporting.GraphAxis graphAxis54;
		private Telerik.Reporting.GraphAxis graphAxis56;
		private Telerik.Reporting.GraphAxis graphAxis55;
		private Telerik.Reporting.GraphAxis graphAxis57;
		private Telerik.Reporting.GraphAxis graphAxis58;
		private Telerik.Reporting.Graph grphPopularProducts;
		private Telerik.Reporting.GraphAxis graphAxis59;
		private Telerik.Reporting.GraphAxis graphAxis60;
		private Telerik.Reporting.Graph grphPopularFaqs;
		private Telerik.Reporting.GraphAxis graphAxis61;
		private Telerik.Reporting.GraphAxis graphAxis62;
		private Telerik.Reporting.TextBox txtTotalFailedAttemptsCount;
		private Telerik.Reporting.GraphAxis graphAxis63;
		private Telerik.Reporting.GraphAxis graphAxis64;
		/// <summary>
		/// Telerik text boxes and HTML text boxes can mix literal text with embedded expressions in
		/// curly braces. This lets one box show a caption and a computed total together instead of
		/// needing two aligned boxes.
		/// </summary>
		private Telerik.Reporting.HtmlTextBox txtTotalContactHistories_Type;
		private Telerik.Reporting.HtmlTextBox txtTotalContactHistories_Channel;
		private Telerik.Reporting.TextBox textBox95;
		private Telerik.Reporting.Panel panelHandlingTimePhone;
		private Telerik.Reporting.HtmlTextBox txtTotalPhoneContacts;
		private Telerik.Reporting.Graph grphHandlingTimePhone;
		private Telerik.Reporting.GraphAxis graphAxis48;
		private Telerik.Reporting.GraphAxis graphAxis47;
		private Telerik.Reporting.Graph grphHandlingTimePhone1;
		private Telerik.Reporting.GraphAxis graphAxis20;
		private Telerik.Reporting.GraphAxis graphAxis19;
		private Telerik.Reporting.Shape shape4;
		private Telerik.Reporting.TextBox txtHandlingTimePhoneTitle;
		private Telerik.Reporting.HtmlTextBox txtHandlingTimePhoneDescription;
		private Telerik.Reporting.Panel panelPhoneMetric;
		private Telerik.Reporting.HtmlTextBox txtPhoneMetricDescription;
		private Telerik.Reporting.TextBox txtPhoneMetricTitle;
		private Telerik.Reporting.Shape shape13;
		private Telerik.Reporting.Graph grphPhoneMetric;
		private Telerik.Reporting.GraphAxis graphAxis42;
		private Telerik.Reporting.GraphAxis graphAxis41;
		private Telerik.Reporting.HtmlTextBox txtTotalCallsMade;
		private Telerik.Reporting.Panel panelHandlingTimeEmail;
		private Telerik.Reporting.HtmlTextBox txtTotalEmailContacts;
		private Telerik.Reporting.Graph grphHandlingTimeEmail;
		private Telerik.Reporting.GraphAxis graphAxis50;
		private Telerik.Reporting.GraphAxis graphAxis49;
		private Telerik.Reporting.Graph grphHandlingTimeEmail1;
		private Telerik.Reporting.GraphAxis graphAxis21;
		private Telerik.Reporting.GraphAxis graphAxis22;
		private Telerik.Reporting.Shape shape5;
		private Telerik.Reporting.TextBox txtHandlingTimeEmailTitle;
		private Telerik.Reporting.HtmlTextBox txtHandlingTimeEmailDescription;
		private Telerik.Reporting.Panel panelEmailMetric;
		private Telerik.Reporting.HtmlTextBox txtEmailDescription;
		private Telerik.Reporting.TextBox txtEmailTitle;
		private Telerik.Reporting.Shape shape14;
		private Telerik.Reporting.HtmlTextBox txtEmailTopicTotal;
		private Telerik.Reporting.GraphAxis graphAxis65;
		private Telerik.Reporting.GraphAxis graphAxis66;
		private Telerik.Reporting.GraphAxis graphAxis67;
		private Telerik.Reporting.GraphAxis graphAxis68;
		private Telerik.Reporting.Panel panelContactsPerDay;
		private Telerik.Reporting.HtmlTextBox txtContactsPerDayDescription;
		private Telerik.Reporting.TextBox txtContactsPerDayTitle;
		private Telerik.Reporting.Shape shape1;
		private Telerik.Reporting.GraphAxis graphAxis6;
		private Telerik.Reporting.GraphAxis graphAxis4;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem1;
		/// <summary>
		/// A BarSeries belongs to one coordinate system and draws one bar per category group of its
		/// graph, with the bar's length taken from its Y value expression. A category group with
		/// three distinct values yields three bars, and a group with none yields no bars.
		/// </summary>
		private Telerik.Reporting.BarSeries barSeries1;
		private Telerik.Reporting.Graph grphContactsPerDay;
		private Telerik.Reporting.HtmlTextBox txtTotalContactHistories_Day;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem10;
		private Telerik.Reporting.GraphAxis graphAxis69;
		private Telerik.Reporting.GraphAxis graphAxis70;
		private Telerik.Reporting.BarSeries barSeries13;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem11;
		private Telerik.Reporting.GraphAxis graphAxis71;
		private Telerik.Reporting.GraphAxis graphAxis72;
		private Telerik.Reporting.BarSeries barSeries14;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem12;
		private Telerik.Reporting.GraphAxis graphAxis73;
		private Telerik.Reporting.GraphAxis graphAxis74;
		private Telerik.Reporting.BarSeries barSeries2;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem13;
		private Telerik.Reporting.GraphAxis graphAxis75;
		private Telerik.Reporting.GraphAxis graphAxis76;
		private Telerik.Reporting.BarSeries barSeries3;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem14;
		private Telerik.Reporting.GraphAxis graphAxis77;
		private Telerik.Reporting.GraphAxis graphAxis78;
		private Telerik.Reporting.BarSeries barSeries4;
		/// <summary>
		/// A Telerik Table binds to its own DataSource and repeats its detail rows once per record,
		/// while its header and footer rows appear once. Its cells are ordinary report items such
		/// as text boxes, and declaration order does not show which table owns which box.
		/// </summary>
		private Telerik.Reporting.Table tblPhoneMetric;
		private Telerik.Reporting.TextBox textBox84;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem5;
		private Telerik.Reporting.GraphAxis graphAxis79;
		private Telerik.Reporting.GraphAxis graphAxis80;
		private Telerik.Reporting.BarSeries barSeries5;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem15;
		private Telerik.Reporting.GraphAxis graphAxis81;
		private Telerik.Reporting.GraphAxis graphAxis82;
		private Telerik.Reporting.BarSeries barSeries6;
		private Telerik.Reporting.Graph grphEmailMetric;
		private Telerik.Reporting.HtmlTextBox txtContactsPerRoleTitle;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem6;
		private Telerik.Reporting.GraphAxis graphAxis83;
		private Telerik.Reporting.GraphAxis graphAxis84;
		private Telerik.Reporting.BarSeries barSeries7;
		private Telerik.Reporting.Table tblTotalCreatedCasesDocuments;
		private Telerik.Reporting.TextBox textBox77;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem16;
		private Telerik.Reporting.GraphAxis graphAxis85;
		private Telerik.Reporting.GraphAxis graphAxis86;
		private Telerik.Reporting.BarSeries barSeries8;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem17;
		private Telerik.Reporting.GraphAxis graphAxis87;
		private Telerik.Reporting.GraphAxis graphAxis88;
		private Telerik.Reporting.BarSeries barSeries9;
		private Telerik.Reporting.Panel panelUnsuccessfulProductAttempts;
		private Telerik.Reporting.Shape shape15;
		private Telerik.Reporting.TextBox txtUnsuccessfulProductTitle;
		private Telerik.Reporting.HtmlTextBox txtUnsuccessfulProductDescription;
		private Telerik.Reporting.Graph grphUnsuccessfulProduct;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem7;
		private Telerik.Reporting.GraphAxis graphAxis89;
		private Telerik.Reporting.GraphAxis graphAxis90;
		private Telerik.Reporting.BarSeries barSeries10;
		private Telerik.Reporting.Panel panelEmployeeSummary;
		private Telerik.Reporting.Shape shape16;
		private Telerik.Reporting.TextBox txtEmployeeSummaryTitle;
		private Telerik.Reporting.HtmlTextBox txtEmployeeSummaryDescription;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem18;
		private Telerik.Reporting.GraphAxis graphAxis91;
		private Telerik.Reporting.GraphAxis graphAxis92;
		private Telerik.Reporting.BarSeries barSeries11;
		/// <summary>
		/// A Crosstab grows along its columns as well as its rows. Records carrying column values A
		/// and B and row values X and Y yield a two-by-two grid, each cell aggregating only its
		/// matching records, so the printed width depends on how many distinct column values the
		/// data holds.
		/// </summary>
		private Telerik.Reporting.Crosstab crstabContactsPerDay;
		private Telerik.Reporting.TextBox textBox9;
		private Telerik.Reporting.TextBox textBox1;
		private Telerik.Reporting.TextBox textBox2;
		private Telerik.Reporting.TextBox textBox3;
		private Telerik.Reporting.Table tblContactsPerHandling;
		private Telerik.Reporting.TextBox textBox18;
		private Telerik.Reporting.TextBox textBox19;
		private Telerik.Reporting.TextBox textBox5;
		private Telerik.Reporting.TextBox textBox8;
		private Telerik.Reporting.TextBox textBox21;
		private Telerik.Reporting.TextBox textBox6;
		private Telerik.Reporting.TextBox textBox4;
		private Telerik.Reporting.TextBox textBox22;
		private Telerik.Reporting.TextBox textBox17;
		private Telerik.Reporting.TextBox textBox14;
		private Telerik.Reporting.Table tblHandlingTimePhone;
		private Telerik.Reporting.TextBox textBox20;
		private Telerik.Reporting.TextBox textBox23;
		private Telerik.Reporting.TextBox textBox25;
		private Telerik.Reporting.TextBox textBox26;
		private Telerik.Reporting.TextBox textBox38;
		private Telerik.Reporting.TextBox textBox39;
		private Telerik.Reporting.TextBox textBox40;
		private Telerik.Reporting.TextBox textBox43;
		private Telerik.Reporting.Table tblHandlingTimeEmail;
		private Telerik.Reporting.TextBox textBox24;
		private Telerik.Reporting.TextBox textBox42;
		private Telerik.Reporting.TextBox textBox44;
		private Telerik.Reporting.TextBox textBox45;
		private Telerik.Reporting.TextBox textBox47;
		private Telerik.Reporting.TextBox textBox48;
		private Telerik.Reporting.TextBox textBox49;
		private Telerik.Reporting.TextBox textBox50;
		private Telerik.Reporting.Crosstab tblEmailTopic;
		private Telerik.Reporting.TextBox textBox51;
		private Telerik.Reporting.TextBox textBox53;
		private Telerik.Reporting.TextBox textBox54;
		private Telerik.Reporting.TextBox textBox55;
		private Telerik.Reporting.Crosstab tblContactsPerQuestion;
		private Telerik.Reporting.TextBox textBox46;
		private Telerik.Reporting.TextBox textBox56;
		private Telerik.Reporting.TextBox textBox57;
		private Telerik.Reporting.TextBox textBox58;
		private Telerik.Reporting.Crosstab tblContactsPerAnswer;
		private Telerik.Reporting.TextBox textBox41;
		private Telerik.Reporting.TextBox textBox59;
		private Telerik.Reporting.TextBox textBox60;
		private Telerik.Reporting.TextBox textBox61;
		private Telerik.Reporting.Crosstab tblContactsPerRole;
		private Telerik.Reporting.TextBox textBox62;
		private Telerik.Reporting.TextBox textBox63;
		private Telerik.Reporting.TextBox textBox65;
		private Telerik.Reporting.TextBox textBox66;
		private Telerik.Reporting.Crosstab tblCreatedCallbackNotes;
		private Telerik.Reporting.TextBox textBox52;
		private Telerik.Reporting.TextBox textBox67;
		private Telerik.Reporting.TextBox textBox68;
		private Telerik.Reporting.TextBox textBox69;
		private Telerik.Reporting.Crosstab tblCallbackFailedAttempts;
		private Telerik.Reporting.TextBox textBox70;
		private Telerik.Reporting.TextBox textBox71;
		private Telerik.Reporting.TextBox textBox72;
		private Telerik.Reporting.TextBox textBox73;
		private Telerik.Reporting.Table tblCallbackNotesAverageHandlingTime;
		private Telerik.Reporting.TextBox textBox64;
		private Telerik.Reporting.TextBox textBox74;
		private Telerik.Reporting.TextBox textBox75;
		private Telerik.Reporting.TextBox textBox76;
		private Telerik.Reporting.TextBox textBox78;
		private Telerik.Reporting.TextBox textBox79;
		private Telerik.Reporting.TextBox textBox80;
		private Telerik.Reporting.TextBox textBox81;
		private Telerik.Reporting.TextBox textBox82;
		private Telerik.Reporting.TextBox textBox83;
		private Telerik.Reporting.Table tblContactsPerChannel;
		private Telerik.Reporting.TextBox textBox7;
		private Telerik.Reporting.TextBox textBox85;
		private Telerik.Reporting.TextBox textBox87;
		private Telerik.Reporting.TextBox textBox88;
		private Telerik.Reporting.TextBox textBox89;
		private Telerik.Reporting.TextBox textBox90;
		private Telerik.Reporting.TextBox textBox91;
		private Telerik.Reporting.TextBox textBox94;
		/// <summary>
		/// A ColorPalette hands its colors out in order to a graph's series or data points and
		/// starts again from the first color once all are used. With five colors, the sixth
		/// category reuses the first color. Assigning the same palette object to several graphs
		/// gives them the same color sequence.
		/// </summary>
		private Telerik.Reporting.Drawing.ColorPalette colorPalette;
		private Telerik.Reporting.Table tblEmployeeSummary;
		private Telerik.Reporting.TextBox textBox86;
		private Telerik.Reporting.TextBox textBox92;
		private Telerik.Reporting.TextBox textBox93;
		private Telerik.Reporting.TextBox textBox96;
		private Telerik.Reporting.TextBox textBox97;
		private Telerik.Reporting.TextBox textBox98;
		private Telerik.Reporting.TextBox textBox99;
		private Telerik.Reporting.TextBox textBox100;
		private Telerik.Reporting.TextBox textBox101;
		private Telerik.Reporting.TextBox textBox102;
		private Telerik.Reporting.TextBox textBox104;
		private Telerik.Reporting.TextBox textBox106;
		private Telerik.Reporting.TextBox textBox108;
		private Telerik.Reporting.TextBox textBox107;
		private Telerik.Reporting.TextBox textBox105;
		private Telerik.Reporting.TextBox textBox103;
		/// <summary>
		/// The text box fields around each table are numbered out of order, for example 108, 107,
		/// 105 and 103 just above. A cell therefore cannot be matched to its table or column by its
		/// number alone.
		/// </summary>
		private Telerik.Reporting.Table tblQuestionWiseEmployeeSummary;
		private Telerik.Reporting.TextBox textBox142;
		private Telerik.Reporting.TextBox textBox143;
		private Telerik.Reporting.TextBox textBox144;
		private Telerik.Reporting.TextBox textBox145;
		private Telerik.Reporting.TextBox textBox146;
		private Telerik.Reporting.TextBox textBox147;
		private Telerik.Reporting.TextBox textBox148;
		private Telerik.Reporting.TextBox textBox149;
		private Telerik.Reporting.TextBox textBox150;
		private Telerik.Reporting.TextBox textBox151;
		private Telerik.Reporting.TextBox textBox152;
		private Telerik.Reporting.TextBox textBox153;
		private Telerik.Reporting.TextBox textBox154;
		private Telerik.Reporting.HtmlTextBox txtQuestionWiseEmployeeSummaryDescription;
		private Telerik.Reporting.Shape shape19;
		private Telerik.Reporting.TextBox txtQuestionWiseEmployeeSummaryTitle;
		private Telerik.Reporting.Table tblProductWiseEmployeeSummary;
		private Telerik.Reporting.TextBox textBox126;
		private Telerik.Reporting.TextBox textBox127;
		private Telerik.Reporting.TextBox textBox128;
		private Telerik.Reporting.TextBox textBox129;
		private Telerik.Reporting.TextBox textBox130;
		private Telerik.Reporting.TextBox textBox132;
		private Telerik.Reporting.TextBox textBox133;
		private Telerik.Reporting.TextBox textBox134;
		private Telerik.Reporting.TextBox textBox135;
		private Telerik.Reporting.TextBox textBox136;
		private Telerik.Reporting.TextBox textBox137;
		private Telerik.Reporting.TextBox textBox138;
		private Telerik.Reporting.TextBox textBox139;
		private Telerik.Reporting.TextBox textBox140;
		private Telerik.Reporting.HtmlTextBox txtProductWiseEmployeeSummaryDescription;
		private Telerik.Reporting.Shape shape18;
		private Telerik.Reporting.TextBox txtProductWiseEmployeeSummaryTitle;
		private Telerik.Reporting.TextBox textBox112;
		private Telerik.Reporting.TextBox textBox113;
		private Telerik.Reporting.TextBox textBox110;
		private Telerik.Reporting.TextBox textBox111;
		private Telerik.Reporting.Panel panelPopularThemepage;
		private Telerik.Reporting.HtmlTextBox txtPopularThemepagesDescription;
		private Telerik.Reporting.TextBox txtPopularThemepagesTitle;
		private Telerik.Reporting.Shape shape17;
		private Telerik.Reporting.Graph grphPopularThemepages;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem9;
		private Telerik.Reporting.GraphAxis graphAxis93;
		private Telerik.Reporting.GraphAxis graphAxis94;
		private Telerik.Reporting.BarSeries barSeries12;
		private Telerik.Reporting.TextBox textBox141;
		private Telerik.Reporting.TextBox txtThemepageWiseEmployeeSummaryTitle;
		private Telerik.Reporting.HtmlTextBox txtThemepageWiseEmployeeSummaryDescription;
		private Telerik.Reporting.Shape shape20;
		private Telerik.Reporting.Table tblThemepageWiseEmployeeSummary;
		private Telerik.Reporting.TextBox textBox114;
		private Telerik.Reporting.TextBox textBox115;
		private Telerik.Reporting.TextBox textBox116;
		private Telerik.Reporting.TextBox textBox117;
		private Telerik.Reporting.TextBox textBox118;
		private Telerik.Reporting.TextBox textBox119;
		private Telerik.Reporting.TextBox textBox120;
		private Telerik.Reporting.TextBox textBox121;
		private Telerik.Reporting.TextBox textBox122;
		private Telerik.Reporting.TextBox textBox123;
		private Telerik.Reporting.TextBox textBox124;
		private Telerik.Reporting.TextBox textBox125;
		private Telerik.Reporting.TextBox textBox131;
		private Telerik.Reporting.TextBox textBox155;
		private Telerik.Reporting.TextBox textBox156;
		private Telerik.Reporting.TextBox textBox157;
		private Telerik.Reporting.TextBox txtQuestionWiseAnswerSummaryTitle;
		private Telerik.Reporting.Shape shape22;
		private Telerik.Reporting.HtmlTextBox txtQuestionWiseAnswerSummaryDescription;
		private Telerik.Reporting.Table tblQuestionWiseAnswerSummary;
		private Telerik.Reporting.TextBox textBox174;
		private Telerik.Reporting.TextBox textBox178;
		private Telerik.Reporting.TextBox textBox176;
		private Telerik.Reporting.TextBox textBox165;
		private Telerik.Reporting.TextBox textBox166;
		private Telerik.Reporting.TextBox textBox167;
		private Telerik.Reporting.HtmlTextBox txtContactPerQuestionTotalCaption;
		private Telerik.Reporting.TextBox txtQuestionAnswerWiseEmployeeSummaryTitle;
		private Telerik.Reporting.Shape shape23;
		private Telerik.Reporting.HtmlTextBox txtQuestionAnswerWiseEmployeeSummaryDescription;
		private Telerik.Reporting.Table tblQuestionAnswerWiseEmployeeSummary;
		private Telerik.Reporting.TextBox textBox109;
		private Telerik.Reporting.TextBox textBox161;
		private Telerik.Reporting.TextBox textBox162;
		private Telerik.Reporting.TextBox textBox163;
		private Telerik.Reporting.TextBox textBox164;
		private Telerik.Reporting.TextBox textBox168;
		private Telerik.Reporting.TextBox textBox169;
		private Telerik.Reporting.TextBox textBox170;
		private Telerik.Reporting.TextBox textBox175;
		private Telerik.Reporting.TextBox textBox177;
		private Telerik.Reporting.Panel panelSocialMedia;
		private Telerik.Reporting.HtmlTextBox txtTotalSocialMediaContacts;
		/// <summary>
		/// Each pair of graphs, axes and a bar series follows the same arrangement as the phone and
		/// email handling-time blocks above. A change to one such block's layout has no effect on
		/// the others, because each graph, axis and series is a separate object.
		/// </summary>
		private Telerik.Reporting.Graph grphHandlingTimeSocialMedia;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem19;
		private Telerik.Reporting.GraphAxis graphAxis95;
		private Telerik.Reporting.GraphAxis graphAxis96;
		private Telerik.Reporting.BarSeries barSeries15;
		private Telerik.Reporting.Graph grphHandlingTimeSocialMedia1;
		private Telerik.Reporting.CartesianCoordinateSystem cartesianCoordinateSystem20;
		private Telerik.Reporting.GraphAxis graphAxis97;
		private Telerik.Reporting.GraphAxis graphAxis98;
		private Telerik.Reporting.BarSeries barSeries16;
		private Telerik.Reporting.Shape shape21;
		private Telerik.Reporting.TextBox txtHandlingTimeSocialMediaTitle;
		private Telerik.Reporting.HtmlTextBox txtHandlingTimeSocialMediaDescription;
		private Telerik.Reporting.Table tblHandlingTimeSocialMedia;
		private Telerik.Reporting.TextBox textBox159;
		private Telerik.Reporting.TextBox textBox171;
		private Telerik.Reporting.TextBox textBox172;
		private Telerik.Reporting.TextBox textBox185;
		private Telerik.Reporting.TextBox textBox182;
		private Telerik.Reporting.TextBox textBox184;
		private Telerik.Reporting.TextBox textBox173;
		private Telerik.Reporting.TextBox textBox158;
		private Telerik.Reporting.TextBox textBox179;
		private Telerik.Reporting.TextBox textBox180;
		private Telerik.Reporting.TextBox textBox183;
		private Telerik.Reporting.TextBox textBox181;
		private Telerik.Reporting.Panel panel2;
		private Telerik.Reporting.HtmlTextBox txtTotalSocialMediaCount;
		private Telerik.Reporting.Shape shape24;
		private Telerik.Reporting.TextBox txtSocialMediaMetricTitle;
		private Telerik.Reporting.HtmlTextBox txtSocialMediaMetricDescription;
		/// <summary>
		/// Like the other tables, this one repeats per record of its own DataSource. Its totals
		/// cells aggregate only the rows that table receives, not the report's data.
		/// </summary>
		private Telerik.Reporting.Table tblSocialMediaMetric;
		private Telerik.Reporting.TextBox textBox186;
		private Telerik.Reporting.TextBox textBox187;
		private Telerik.Reporting.TextBox textBox188;
		private Telerik.Reporting.TextBox textBox189;
		private Telerik.Reporting.TextBox textBox191;
		private Telerik.Reporting.TextBox textBox192;
		private Telerik.Reporting.TextBox textBox193;
		private Telerik.Reporting.TextBox textBox194;
		private Telerik.Reporting.TextBox textBox195;
		private Telerik.Reporting.TextBox textBox197;
		private Telerik.Reporting.TextBox txtContactChannelAnswerRelationTitle;
		private Telerik.Reporting.HtmlTextBox txtContactChannelAnswerRelationDescription;
		private Telerik.Reporting.Shape shape25;
		private Telerik.Reporting.HtmlTextBox htmlTextBox1;
		private Telerik.Reporting.Table tblContactChannelWiseAnswer;
		private Telerik.Reporting.TextBox textBox190;
		private Telerik.Reporting.TextBox textBox196;
		private Telerik.Reporting.TextBox textBox198;
		private Telerik.Reporting.TextBox textBox199;
		private Telerik.Reporting.TextBox textBox200;
		private Telerik.Reporting.TextBox textBox201;
	}
}
