/*
 * Creates the report's controls, styles some table header cells, then calls section initializers
 * in sequence.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationMonthlyReport : Telerik.Reporting.Report
    {
        #region Designer generated code

        private void InitializeComponent()
        {
            textBox1 = new Telerik.Reporting.TextBox();
            textBox3 = new Telerik.Reporting.TextBox();
            textBox89 = new Telerik.Reporting.TextBox();
            textBox90 = new Telerik.Reporting.TextBox();
            textBox91 = new Telerik.Reporting.TextBox();
            textBox94 = new Telerik.Reporting.TextBox();
            textBox21 = new Telerik.Reporting.TextBox();
            textBox14 = new Telerik.Reporting.TextBox();
            textBox6 = new Telerik.Reporting.TextBox();
            textBox4 = new Telerik.Reporting.TextBox();
            textBox22 = new Telerik.Reporting.TextBox();
            textBox38 = new Telerik.Reporting.TextBox();
            textBox39 = new Telerik.Reporting.TextBox();
            textBox40 = new Telerik.Reporting.TextBox();
            textBox43 = new Telerik.Reporting.TextBox();
            textBox47 = new Telerik.Reporting.TextBox();
            textBox48 = new Telerik.Reporting.TextBox();
            textBox49 = new Telerik.Reporting.TextBox();
            textBox50 = new Telerik.Reporting.TextBox();
            textBox53 = new Telerik.Reporting.TextBox();
            textBox55 = new Telerik.Reporting.TextBox();
            textBox56 = new Telerik.Reporting.TextBox();
            textBox58 = new Telerik.Reporting.TextBox();
            textBox59 = new Telerik.Reporting.TextBox();
            textBox61 = new Telerik.Reporting.TextBox();
            textBox63 = new Telerik.Reporting.TextBox();
            textBox66 = new Telerik.Reporting.TextBox();
            textBox165 = new Telerik.Reporting.TextBox();
            textBox166 = new Telerik.Reporting.TextBox();
            textBox167 = new Telerik.Reporting.TextBox();
            textBox67 = new Telerik.Reporting.TextBox();
            textBox69 = new Telerik.Reporting.TextBox();
            textBox79 = new Telerik.Reporting.TextBox();
            textBox80 = new Telerik.Reporting.TextBox();
            textBox81 = new Telerik.Reporting.TextBox();
            textBox82 = new Telerik.Reporting.TextBox();
            textBox83 = new Telerik.Reporting.TextBox();
            textBox71 = new Telerik.Reporting.TextBox();
            textBox73 = new Telerik.Reporting.TextBox();
            textBox98 = new Telerik.Reporting.TextBox();
            textBox99 = new Telerik.Reporting.TextBox();
            textBox100 = new Telerik.Reporting.TextBox();
            textBox101 = new Telerik.Reporting.TextBox();
            textBox102 = new Telerik.Reporting.TextBox();
            textBox107 = new Telerik.Reporting.TextBox();
            textBox105 = new Telerik.Reporting.TextBox();
            textBox103 = new Telerik.Reporting.TextBox();
            textBox148 = new Telerik.Reporting.TextBox();
            textBox149 = new Telerik.Reporting.TextBox();
            textBox113 = new Telerik.Reporting.TextBox();
            textBox150 = new Telerik.Reporting.TextBox();
            textBox151 = new Telerik.Reporting.TextBox();
            textBox152 = new Telerik.Reporting.TextBox();
            textBox153 = new Telerik.Reporting.TextBox();
            textBox154 = new Telerik.Reporting.TextBox();
            textBox134 = new Telerik.Reporting.TextBox();
            textBox135 = new Telerik.Reporting.TextBox();
            textBox111 = new Telerik.Reporting.TextBox();
            textBox136 = new Telerik.Reporting.TextBox();
            textBox137 = new Telerik.Reporting.TextBox();
            textBox138 = new Telerik.Reporting.TextBox();
            textBox139 = new Telerik.Reporting.TextBox();
            textBox140 = new Telerik.Reporting.TextBox();
            textBox122 = new Telerik.Reporting.TextBox();
            textBox123 = new Telerik.Reporting.TextBox();
            textBox124 = new Telerik.Reporting.TextBox();
            textBox125 = new Telerik.Reporting.TextBox();
            textBox131 = new Telerik.Reporting.TextBox();
            textBox155 = new Telerik.Reporting.TextBox();
            textBox156 = new Telerik.Reporting.TextBox();
            textBox157 = new Telerik.Reporting.TextBox();
            textBox168 = new Telerik.Reporting.TextBox();
            textBox169 = new Telerik.Reporting.TextBox();
            textBox170 = new Telerik.Reporting.TextBox();
            textBox175 = new Telerik.Reporting.TextBox();
            textBox177 = new Telerik.Reporting.TextBox();
            textBox173 = new Telerik.Reporting.TextBox();
            textBox158 = new Telerik.Reporting.TextBox();
            textBox179 = new Telerik.Reporting.TextBox();
            textBox180 = new Telerik.Reporting.TextBox();
            textBox183 = new Telerik.Reporting.TextBox();
            textBox181 = new Telerik.Reporting.TextBox();
            textBox192 = new Telerik.Reporting.TextBox();
            textBox193 = new Telerik.Reporting.TextBox();
            textBox194 = new Telerik.Reporting.TextBox();
            textBox195 = new Telerik.Reporting.TextBox();
            textBox197 = new Telerik.Reporting.TextBox();
            textBox199 = new Telerik.Reporting.TextBox();
            textBox200 = new Telerik.Reporting.TextBox();
            textBox201 = new Telerik.Reporting.TextBox();
            header = new Telerik.Reporting.PageHeaderSection();
            pnlHeaderSplitter = new Telerik.Reporting.Panel();
            shpHeaderLine = new Telerik.Reporting.Shape();
            pnlHeader = new Telerik.Reporting.Panel();
            pnlLogo = new Telerik.Reporting.Panel();
            customerLogoPictureBox = new Telerik.Reporting.PictureBox();
            pnlTitle = new Telerik.Reporting.Panel();
            textBox95 = new Telerik.Reporting.TextBox();
            txtDepartmentTitle = new Telerik.Reporting.TextBox();
            txtLocalGroupTitle = new Telerik.Reporting.TextBox();
            subTitleTextBox = new Telerik.Reporting.TextBox();
            detail = new Telerik.Reporting.DetailSection();
            panelContactsPerDay = new Telerik.Reporting.Panel();
            txtContactsPerDayDescription = new Telerik.Reporting.HtmlTextBox();
            txtContactsPerDayTitle = new Telerik.Reporting.TextBox();
            shape1 = new Telerik.Reporting.Shape();
            grphContactsPerDay = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem10 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis69 = new Telerik.Reporting.GraphAxis();
            graphAxis70 = new Telerik.Reporting.GraphAxis();
            barSeries13 = new Telerik.Reporting.BarSeries();
            txtTotalContactHistories_Day = new Telerik.Reporting.HtmlTextBox();
            crstabContactsPerDay = new Telerik.Reporting.Crosstab();
            textBox9 = new Telerik.Reporting.TextBox();
            textBox2 = new Telerik.Reporting.TextBox();
            panelContactsPerChannel = new Telerik.Reporting.Panel();
            txtContactsPerChannelDescription = new Telerik.Reporting.HtmlTextBox();
            txtContactsPerChannelTitle = new Telerik.Reporting.TextBox();
            shape2 = new Telerik.Reporting.Shape();
            grphContactsPerChannel = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem11 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis71 = new Telerik.Reporting.GraphAxis();
            graphAxis72 = new Telerik.Reporting.GraphAxis();
            barSeries14 = new Telerik.Reporting.BarSeries();
            txtTotalContactHistories_Channel = new Telerik.Reporting.HtmlTextBox();
            tblContactsPerChannel = new Telerik.Reporting.Table();
            textBox7 = new Telerik.Reporting.TextBox();
            textBox85 = new Telerik.Reporting.TextBox();
            textBox87 = new Telerik.Reporting.TextBox();
            textBox88 = new Telerik.Reporting.TextBox();
            panelContactsPerHandling = new Telerik.Reporting.Panel();
            txtContactsPerHandlingDescription = new Telerik.Reporting.HtmlTextBox();
            txtContactsPerHandlingTitle = new Telerik.Reporting.TextBox();
            shape3 = new Telerik.Reporting.Shape();
            grphContactsPerHandling = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem12 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis73 = new Telerik.Reporting.GraphAxis();
            graphAxis74 = new Telerik.Reporting.GraphAxis();
            barSeries2 = new Telerik.Reporting.BarSeries();
            txtTotalContactHistories_Type = new Telerik.Reporting.HtmlTextBox();
            tblContactsPerHandling = new Telerik.Reporting.Table();
            textBox18 = new Telerik.Reporting.TextBox();
            textBox19 = new Telerik.Reporting.TextBox();
            textBox5 = new Telerik.Reporting.TextBox();
            textBox8 = new Telerik.Reporting.TextBox();
            textBox17 = new Telerik.Reporting.TextBox();
            panelPhone = new Telerik.Reporting.Panel();
            panelHandlingTimePhone = new Telerik.Reporting.Panel();
            txtTotalPhoneContacts = new Telerik.Reporting.HtmlTextBox();
            grphHandlingTimePhone = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem13 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis75 = new Telerik.Reporting.GraphAxis();
            graphAxis76 = new Telerik.Reporting.GraphAxis();
            barSeries3 = new Telerik.Reporting.BarSeries();
            grphHandlingTimePhone1 = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem14 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis77 = new Telerik.Reporting.GraphAxis();
            graphAxis78 = new Telerik.Reporting.GraphAxis();
            barSeries4 = new Telerik.Reporting.BarSeries();
            shape4 = new Telerik.Reporting.Shape();
            txtHandlingTimePhoneTitle = new Telerik.Reporting.TextBox();
            txtHandlingTimePhoneDescription = new Telerik.Reporting.HtmlTextBox();
            tblHandlingTimePhone = new Telerik.Reporting.Table();
            textBox20 = new Telerik.Reporting.TextBox();
            textBox23 = new Telerik.Reporting.TextBox();
            textBox25 = new Telerik.Reporting.TextBox();
            textBox26 = new Telerik.Reporting.TextBox();
            panelPhoneMetric = new Telerik.Reporting.Panel();
            txtPhoneMetricDescription = new Telerik.Reporting.HtmlTextBox();
            txtPhoneMetricTitle = new Telerik.Reporting.TextBox();
            shape13 = new Telerik.Reporting.Shape();
            txtTotalCallsMade = new Telerik.Reporting.HtmlTextBox();
            grphPhoneMetric = new Telerik.Reporting.Graph();
            tblPhoneMetric = new Telerik.Reporting.Table();
            textBox84 = new Telerik.Reporting.TextBox();
            panelEmail = new Telerik.Reporting.Panel();
            panelHandlingTimeEmail = new Telerik.Reporting.Panel();
            txtTotalEmailContacts = new Telerik.Reporting.HtmlTextBox();
            grphHandlingTimeEmail = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem5 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis79 = new Telerik.Reporting.GraphAxis();
            graphAxis80 = new Telerik.Reporting.GraphAxis();
            barSeries5 = new Telerik.Reporting.BarSeries();
            grphHandlingTimeEmail1 = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem15 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis81 = new Telerik.Reporting.GraphAxis();
            graphAxis82 = new Telerik.Reporting.GraphAxis();
            barSeries6 = new Telerik.Reporting.BarSeries();
            shape5 = new Telerik.Reporting.Shape();
            txtHandlingTimeEmailTitle = new Telerik.Reporting.TextBox();
            txtHandlingTimeEmailDescription = new Telerik.Reporting.HtmlTextBox();
            tblHandlingTimeEmail = new Telerik.Reporting.Table();
            textBox24 = new Telerik.Reporting.TextBox();
            textBox42 = new Telerik.Reporting.TextBox();
            textBox44 = new Telerik.Reporting.TextBox();
            textBox45 = new Telerik.Reporting.TextBox();
            panelEmailMetric = new Telerik.Reporting.Panel();
            txtEmailDescription = new Telerik.Reporting.HtmlTextBox();
            txtEmailTitle = new Telerik.Reporting.TextBox();
            shape14 = new Telerik.Reporting.Shape();
            txtEmailTopicTotal = new Telerik.Reporting.HtmlTextBox();
            grphEmailMetric = new Telerik.Reporting.Graph();
            tblEmailTopic = new Telerik.Reporting.Crosstab();
            textBox51 = new Telerik.Reporting.TextBox();
            textBox54 = new Telerik.Reporting.TextBox();
            panelContactsPerQuestionAnswer = new Telerik.Reporting.Panel();
            txtContactsPerQuestionAnswerDescription = new Telerik.Reporting.HtmlTextBox();
            txtContactsPerQuestionAnswerTitle = new Telerik.Reporting.TextBox();
            shape6 = new Telerik.Reporting.Shape();
            txtContactsPerQuestionTitle = new Telerik.Reporting.HtmlTextBox();
            txtContactsPerAnswerTitle = new Telerik.Reporting.HtmlTextBox();
            txtContactPerTopicTotalCaption = new Telerik.Reporting.HtmlTextBox();
            txtContactsPerRoleTitle = new Telerik.Reporting.HtmlTextBox();
            tblContactsPerQuestion = new Telerik.Reporting.Crosstab();
            textBox46 = new Telerik.Reporting.TextBox();
            textBox57 = new Telerik.Reporting.TextBox();
            tblContactsPerAnswer = new Telerik.Reporting.Crosstab();
            textBox41 = new Telerik.Reporting.TextBox();
            textBox60 = new Telerik.Reporting.TextBox();
            tblContactsPerRole = new Telerik.Reporting.Crosstab();
            textBox62 = new Telerik.Reporting.TextBox();
            textBox65 = new Telerik.Reporting.TextBox();
            tblQuestionWiseAnswerSummary = new Telerik.Reporting.Table();
            textBox174 = new Telerik.Reporting.TextBox();
            textBox178 = new Telerik.Reporting.TextBox();
            textBox176 = new Telerik.Reporting.TextBox();
            txtQuestionWiseAnswerSummaryDescription = new Telerik.Reporting.HtmlTextBox();
            shape22 = new Telerik.Reporting.Shape();
            txtQuestionWiseAnswerSummaryTitle = new Telerik.Reporting.TextBox();
            txtContactPerQuestionTotalCaption = new Telerik.Reporting.HtmlTextBox();
            txtContactChannelAnswerRelationTitle = new Telerik.Reporting.TextBox();
            htmlTextBox1 = new Telerik.Reporting.HtmlTextBox();
            shape25 = new Telerik.Reporting.Shape();
            txtContactChannelAnswerRelationDescription = new Telerik.Reporting.HtmlTextBox();
            tblContactChannelWiseAnswer = new Telerik.Reporting.Table();
            textBox190 = new Telerik.Reporting.TextBox();
            textBox196 = new Telerik.Reporting.TextBox();
            textBox198 = new Telerik.Reporting.TextBox();
            panelCallbackNotes = new Telerik.Reporting.Panel();
            txtCallbackNotesDescription = new Telerik.Reporting.HtmlTextBox();
            txtCallbackNotesTitle = new Telerik.Reporting.TextBox();
            shape7 = new Telerik.Reporting.Shape();
            txtTotalCallbackNotesCreated = new Telerik.Reporting.HtmlTextBox();
            grphTasksStatusCount = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem6 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis83 = new Telerik.Reporting.GraphAxis();
            graphAxis84 = new Telerik.Reporting.GraphAxis();
            barSeries7 = new Telerik.Reporting.BarSeries();
            tblCreatedCallbackNotes = new Telerik.Reporting.Crosstab();
            textBox52 = new Telerik.Reporting.TextBox();
            textBox68 = new Telerik.Reporting.TextBox();
            panelCallbackNotesAverageHandlingTime = new Telerik.Reporting.Panel();
            txtCallbackNotesAverageHandlingTimeDescription = new Telerik.Reporting.HtmlTextBox();
            txtCallbackNotesAverageHandlingTimeTitle = new Telerik.Reporting.TextBox();
            shape8 = new Telerik.Reporting.Shape();
            tblCallbackNotesAverageHandlingTime = new Telerik.Reporting.Table();
            textBox64 = new Telerik.Reporting.TextBox();
            textBox74 = new Telerik.Reporting.TextBox();
            textBox75 = new Telerik.Reporting.TextBox();
            textBox76 = new Telerik.Reporting.TextBox();
            textBox78 = new Telerik.Reporting.TextBox();
            panelCallbackFailedAttempts = new Telerik.Reporting.Panel();
            txtCallbackFailedAttemptsDescription = new Telerik.Reporting.HtmlTextBox();
            txtCallbackFailedAttemptsTitle = new Telerik.Reporting.TextBox();
            shape9 = new Telerik.Reporting.Shape();
            txtTotalFailedAttempts = new Telerik.Reporting.HtmlTextBox();
            txtTotalFailedAttemptsCount = new Telerik.Reporting.TextBox();
            tblCallbackFailedAttempts = new Telerik.Reporting.Crosstab();
            textBox70 = new Telerik.Reporting.TextBox();
            textBox72 = new Telerik.Reporting.TextBox();
            panelTotalCreatedCasesDocuments = new Telerik.Reporting.Panel();
            txtTotalCreatedCasesDocumentsDescription = new Telerik.Reporting.HtmlTextBox();
            txtTotalCreatedCasesDocumentsTitle = new Telerik.Reporting.TextBox();
            shape10 = new Telerik.Reporting.Shape();
            grphCreatedCasesDocumentsCount = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem16 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis85 = new Telerik.Reporting.GraphAxis();
            graphAxis86 = new Telerik.Reporting.GraphAxis();
            barSeries8 = new Telerik.Reporting.BarSeries();
            tblTotalCreatedCasesDocuments = new Telerik.Reporting.Table();
            textBox77 = new Telerik.Reporting.TextBox();
            panelPopularProducts = new Telerik.Reporting.Panel();
            txtPopularProductsDescription = new Telerik.Reporting.HtmlTextBox();
            txtPopularProductsTitle = new Telerik.Reporting.TextBox();
            shape11 = new Telerik.Reporting.Shape();
            grphPopularProducts = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem17 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis87 = new Telerik.Reporting.GraphAxis();
            graphAxis88 = new Telerik.Reporting.GraphAxis();
            barSeries9 = new Telerik.Reporting.BarSeries();
            panelPopularFaq = new Telerik.Reporting.Panel();
            txtPopularFaqDescription = new Telerik.Reporting.HtmlTextBox();
            txtPopularFaqTitle = new Telerik.Reporting.TextBox();
            shape12 = new Telerik.Reporting.Shape();
            grphPopularFaqs = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem18 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis91 = new Telerik.Reporting.GraphAxis();
            graphAxis92 = new Telerik.Reporting.GraphAxis();
            barSeries11 = new Telerik.Reporting.BarSeries();
            panelUnsuccessfulProductAttempts = new Telerik.Reporting.Panel();
            shape15 = new Telerik.Reporting.Shape();
            txtUnsuccessfulProductTitle = new Telerik.Reporting.TextBox();
            txtUnsuccessfulProductDescription = new Telerik.Reporting.HtmlTextBox();
            grphUnsuccessfulProduct = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem7 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis89 = new Telerik.Reporting.GraphAxis();
            graphAxis90 = new Telerik.Reporting.GraphAxis();
            barSeries10 = new Telerik.Reporting.BarSeries();
            panelEmployeeSummary = new Telerik.Reporting.Panel();
            shape16 = new Telerik.Reporting.Shape();
            txtEmployeeSummaryTitle = new Telerik.Reporting.TextBox();
            txtEmployeeSummaryDescription = new Telerik.Reporting.HtmlTextBox();
            tblEmployeeSummary = new Telerik.Reporting.Table();
            textBox86 = new Telerik.Reporting.TextBox();
            textBox92 = new Telerik.Reporting.TextBox();
            textBox93 = new Telerik.Reporting.TextBox();
            textBox96 = new Telerik.Reporting.TextBox();
            textBox97 = new Telerik.Reporting.TextBox();
            textBox104 = new Telerik.Reporting.TextBox();
            textBox106 = new Telerik.Reporting.TextBox();
            textBox108 = new Telerik.Reporting.TextBox();
            tblQuestionWiseEmployeeSummary = new Telerik.Reporting.Table();
            textBox141 = new Telerik.Reporting.TextBox();
            textBox142 = new Telerik.Reporting.TextBox();
            textBox143 = new Telerik.Reporting.TextBox();
            textBox144 = new Telerik.Reporting.TextBox();
            textBox145 = new Telerik.Reporting.TextBox();
            textBox146 = new Telerik.Reporting.TextBox();
            textBox147 = new Telerik.Reporting.TextBox();
            textBox112 = new Telerik.Reporting.TextBox();
            txtQuestionWiseEmployeeSummaryDescription = new Telerik.Reporting.HtmlTextBox();
            shape19 = new Telerik.Reporting.Shape();
            txtQuestionWiseEmployeeSummaryTitle = new Telerik.Reporting.TextBox();
            tblProductWiseEmployeeSummary = new Telerik.Reporting.Table();
            textBox126 = new Telerik.Reporting.TextBox();
            textBox127 = new Telerik.Reporting.TextBox();
            textBox128 = new Telerik.Reporting.TextBox();
            textBox129 = new Telerik.Reporting.TextBox();
            textBox130 = new Telerik.Reporting.TextBox();
            textBox132 = new Telerik.Reporting.TextBox();
            textBox133 = new Telerik.Reporting.TextBox();
            textBox110 = new Telerik.Reporting.TextBox();
            txtProductWiseEmployeeSummaryDescription = new Telerik.Reporting.HtmlTextBox();
            shape18 = new Telerik.Reporting.Shape();
            txtProductWiseEmployeeSummaryTitle = new Telerik.Reporting.TextBox();
            txtThemepageWiseEmployeeSummaryTitle = new Telerik.Reporting.TextBox();
            shape20 = new Telerik.Reporting.Shape();
            txtThemepageWiseEmployeeSummaryDescription = new Telerik.Reporting.HtmlTextBox();
            tblThemepageWiseEmployeeSummary = new Telerik.Reporting.Table();
            textBox114 = new Telerik.Reporting.TextBox();
            textBox115 = new Telerik.Reporting.TextBox();
            textBox116 = new Telerik.Reporting.TextBox();
            textBox117 = new Telerik.Reporting.TextBox();
            textBox118 = new Telerik.Reporting.TextBox();
            textBox119 = new Telerik.Reporting.TextBox();
            textBox120 = new Telerik.Reporting.TextBox();
            textBox121 = new Telerik.Reporting.TextBox();
            txtQuestionAnswerWiseEmployeeSummaryTitle = new Telerik.Reporting.TextBox();
            txtQuestionAnswerWiseEmployeeSummaryDescription = new Telerik.Reporting.HtmlTextBox();
            shape23 = new Telerik.Reporting.Shape();
            tblQuestionAnswerWiseEmployeeSummary = new Telerik.Reporting.Table();
            textBox109 = new Telerik.Reporting.TextBox();
            textBox161 = new Telerik.Reporting.TextBox();
            textBox162 = new Telerik.Reporting.TextBox();
            textBox163 = new Telerik.Reporting.TextBox();
            textBox164 = new Telerik.Reporting.TextBox();
            panelPopularThemepage = new Telerik.Reporting.Panel();
            txtPopularThemepagesDescription = new Telerik.Reporting.HtmlTextBox();
            txtPopularThemepagesTitle = new Telerik.Reporting.TextBox();
            shape17 = new Telerik.Reporting.Shape();
            grphPopularThemepages = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem9 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis93 = new Telerik.Reporting.GraphAxis();
            graphAxis94 = new Telerik.Reporting.GraphAxis();
            barSeries12 = new Telerik.Reporting.BarSeries();
            panelSocialMedia = new Telerik.Reporting.Panel();
            txtTotalSocialMediaContacts = new Telerik.Reporting.HtmlTextBox();
            grphHandlingTimeSocialMedia = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem19 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis95 = new Telerik.Reporting.GraphAxis();
            graphAxis96 = new Telerik.Reporting.GraphAxis();
            barSeries15 = new Telerik.Reporting.BarSeries();
            grphHandlingTimeSocialMedia1 = new Telerik.Reporting.Graph();
            cartesianCoordinateSystem20 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis97 = new Telerik.Reporting.GraphAxis();
            graphAxis98 = new Telerik.Reporting.GraphAxis();
            barSeries16 = new Telerik.Reporting.BarSeries();
            shape21 = new Telerik.Reporting.Shape();
            txtHandlingTimeSocialMediaTitle = new Telerik.Reporting.TextBox();
            txtHandlingTimeSocialMediaDescription = new Telerik.Reporting.HtmlTextBox();
            tblHandlingTimeSocialMedia = new Telerik.Reporting.Table();
            textBox159 = new Telerik.Reporting.TextBox();
            textBox171 = new Telerik.Reporting.TextBox();
            textBox172 = new Telerik.Reporting.TextBox();
            textBox185 = new Telerik.Reporting.TextBox();
            textBox182 = new Telerik.Reporting.TextBox();
            textBox184 = new Telerik.Reporting.TextBox();
            panel2 = new Telerik.Reporting.Panel();
            txtTotalSocialMediaCount = new Telerik.Reporting.HtmlTextBox();
            shape24 = new Telerik.Reporting.Shape();
            txtSocialMediaMetricTitle = new Telerik.Reporting.TextBox();
            txtSocialMediaMetricDescription = new Telerik.Reporting.HtmlTextBox();
            tblSocialMediaMetric = new Telerik.Reporting.Table();
            textBox186 = new Telerik.Reporting.TextBox();
            textBox187 = new Telerik.Reporting.TextBox();
            textBox188 = new Telerik.Reporting.TextBox();
            textBox189 = new Telerik.Reporting.TextBox();
            textBox191 = new Telerik.Reporting.TextBox();
            graphAxis61 = new Telerik.Reporting.GraphAxis();
            graphAxis62 = new Telerik.Reporting.GraphAxis();
            graphAxis59 = new Telerik.Reporting.GraphAxis();
            graphAxis60 = new Telerik.Reporting.GraphAxis();
            graphAxis56 = new Telerik.Reporting.GraphAxis();
            graphAxis55 = new Telerik.Reporting.GraphAxis();
            graphAxis20 = new Telerik.Reporting.GraphAxis();
            graphAxis19 = new Telerik.Reporting.GraphAxis();
            graphAxis42 = new Telerik.Reporting.GraphAxis();
            graphAxis41 = new Telerik.Reporting.GraphAxis();
            graphAxis50 = new Telerik.Reporting.GraphAxis();
            graphAxis49 = new Telerik.Reporting.GraphAxis();
            graphAxis21 = new Telerik.Reporting.GraphAxis();
            graphAxis22 = new Telerik.Reporting.GraphAxis();
            graphAxis52 = new Telerik.Reporting.GraphAxis();
            graphAxis51 = new Telerik.Reporting.GraphAxis();
            graphAxis48 = new Telerik.Reporting.GraphAxis();
            graphAxis47 = new Telerik.Reporting.GraphAxis();
            graphAxis46 = new Telerik.Reporting.GraphAxis();
            graphAxis45 = new Telerik.Reporting.GraphAxis();
            graphAxis44 = new Telerik.Reporting.GraphAxis();
            graphAxis43 = new Telerik.Reporting.GraphAxis();
            graphAxis63 = new Telerik.Reporting.GraphAxis();
            graphAxis64 = new Telerik.Reporting.GraphAxis();
            graphAxis17 = new Telerik.Reporting.GraphAxis();
            graphAxis18 = new Telerik.Reporting.GraphAxis();
            graphAxis23 = new Telerik.Reporting.GraphAxis();
            graphAxis24 = new Telerik.Reporting.GraphAxis();
            graphAxis27 = new Telerik.Reporting.GraphAxis();
            graphAxis28 = new Telerik.Reporting.GraphAxis();
            graphAxis13 = new Telerik.Reporting.GraphAxis();
            graphAxis14 = new Telerik.Reporting.GraphAxis();
            graphAxis15 = new Telerik.Reporting.GraphAxis();
            graphAxis16 = new Telerik.Reporting.GraphAxis();
            textBox31 = new Telerik.Reporting.TextBox();
            textBox32 = new Telerik.Reporting.TextBox();
            textBox33 = new Telerik.Reporting.TextBox();
            textBox27 = new Telerik.Reporting.TextBox();
            textBox36 = new Telerik.Reporting.TextBox();
            textBox37 = new Telerik.Reporting.TextBox();
            textBox28 = new Telerik.Reporting.TextBox();
            textBox29 = new Telerik.Reporting.TextBox();
            textBox30 = new Telerik.Reporting.TextBox();
            textBox34 = new Telerik.Reporting.TextBox();
            textBox35 = new Telerik.Reporting.TextBox();
            graphAxis2 = new Telerik.Reporting.GraphAxis();
            graphAxis1 = new Telerik.Reporting.GraphAxis();
            footer = new Telerik.Reporting.PageFooterSection();
            list3 = new Telerik.Reporting.List();
            panel3 = new Telerik.Reporting.Panel();
            textBox12 = new Telerik.Reporting.TextBox();
            textBox13 = new Telerik.Reporting.TextBox();
            textBox10 = new Telerik.Reporting.TextBox();
            textBox11 = new Telerik.Reporting.TextBox();
            textBox15 = new Telerik.Reporting.TextBox();
            textBox16 = new Telerik.Reporting.TextBox();
            graphAxis3 = new Telerik.Reporting.GraphAxis();
            graphAxis5 = new Telerik.Reporting.GraphAxis();
            cartesianCoordinateSystem3 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis10 = new Telerik.Reporting.GraphAxis();
            graphAxis9 = new Telerik.Reporting.GraphAxis();
            cartesianCoordinateSystem4 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis12 = new Telerik.Reporting.GraphAxis();
            graphAxis11 = new Telerik.Reporting.GraphAxis();
            cartesianCoordinateSystem2 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis8 = new Telerik.Reporting.GraphAxis();
            graphAxis7 = new Telerik.Reporting.GraphAxis();
            polarCoordinateSystem5 = new Telerik.Reporting.PolarCoordinateSystem();
            graphAxis25 = new Telerik.Reporting.GraphAxis();
            graphAxis26 = new Telerik.Reporting.GraphAxis();
            cartesianCoordinateSystem8 = new Telerik.Reporting.CartesianCoordinateSystem();
            graphAxis30 = new Telerik.Reporting.GraphAxis();
            graphAxis29 = new Telerik.Reporting.GraphAxis();
            graphAxis31 = new Telerik.Reporting.GraphAxis();
            graphAxis32 = new Telerik.Reporting.GraphAxis();
            polarCoordinateSystem8 = new Telerik.Reporting.PolarCoordinateSystem();
            graphAxis33 = new Telerik.Reporting.GraphAxis();
            graphAxis34 = new Telerik.Reporting.GraphAxis();
            polarCoordinateSystem9 = new Telerik.Reporting.PolarCoordinateSystem();
            graphAxis35 = new Telerik.Reporting.GraphAxis();
            graphAxis36 = new Telerik.Reporting.GraphAxis();
            polarCoordinateSystem10 = new Telerik.Reporting.PolarCoordinateSystem();
            graphAxis37 = new Telerik.Reporting.GraphAxis();
            graphAxis38 = new Telerik.Reporting.GraphAxis();
            polarCoordinateSystem11 = new Telerik.Reporting.PolarCoordinateSystem();
            graphAxis39 = new Telerik.Reporting.GraphAxis();
            graphAxis40 = new Telerik.Reporting.GraphAxis();
            graphAxis53 = new Telerik.Reporting.GraphAxis();
            graphAxis54 = new Telerik.Reporting.GraphAxis();
            graphAxis57 = new Telerik.Reporting.GraphAxis();
            graphAxis58 = new Telerik.Reporting.GraphAxis();
            graphAxis65 = new Telerik.Reporting.GraphAxis();
            graphAxis66 = new Telerik.Reporting.GraphAxis();
            graphAxis67 = new Telerik.Reporting.GraphAxis();
            graphAxis68 = new Telerik.Reporting.GraphAxis();
            graphAxis6 = new Telerik.Reporting.GraphAxis();
            graphAxis4 = new Telerik.Reporting.GraphAxis();
            cartesianCoordinateSystem1 = new Telerik.Reporting.CartesianCoordinateSystem();
            barSeries1 = new Telerik.Reporting.BarSeries();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // textBox1
            // 
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.26811593770980835D));
            this.textBox1.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox1.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox1.Value = "= Fields.Period";
            // 
            // textBox3
            // 
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D));
            this.textBox3.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox3.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox3.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox3.Value = "= Fields.Location";
            // 
            // textBox89
            // 
            this.textBox89.Name = "textBox89";
            this.textBox89.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.798930644989014D), Telerik.Reporting.Drawing.Unit.Cm(0.8037629127502441D));
            this.textBox89.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox89.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox89.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox89.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox89.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox89.Style.Font.Name = "Century Gothic";
            this.textBox89.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox89.StyleName = "Normal.TableHeader";
            this.textBox89.Value = "Location";
            // 
            // textBox90
            // 
            this.textBox90.Name = "textBox90";
            this.textBox90.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.796346187591553D), Telerik.Reporting.Drawing.Unit.Cm(0.8037629127502441D));
            this.textBox90.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox90.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox90.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox90.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox90.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox90.Style.Font.Name = "Century Gothic";
            this.textBox90.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox90.StyleName = "Normal.TableHeader";
            this.textBox90.Value = "Phone";
            // 
            // textBox91
            // 
            this.textBox91.Name = "textBox91";
            this.textBox91.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.796346187591553D), Telerik.Reporting.Drawing.Unit.Cm(0.8037629127502441D));
            this.textBox91.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox91.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox91.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox91.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox91.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox91.Style.Font.Name = "Century Gothic";
            this.textBox91.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox91.StyleName = "Normal.TableHeader";
            this.textBox91.Value = "E-mail";
            // 
            // textBox94
            // 
            this.textBox94.Name = "textBox94";
            this.textBox94.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.594974517822266D), Telerik.Reporting.Drawing.Unit.Cm(0.8037629127502441D));
            this.textBox94.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox94.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox94.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox94.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox94.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox94.Style.Font.Name = "Century Gothic";
            this.textBox94.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox94.StyleName = "Normal.TableHeader";
            this.textBox94.Value = "Total";
            // 
            // textBox21
            // 
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.8225791454315186D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox21.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox21.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox21.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox21.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox21.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox21.Style.Font.Name = "Century Gothic";
            this.textBox21.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox21.StyleName = "Normal.TableHeader";
            this.textBox21.Value = "Location";
            // 
            // textBox14
            // 
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521354675293D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox14.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox14.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox14.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox14.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox14.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox14.Style.Font.Name = "Century Gothic";
            this.textBox14.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox14.StyleName = "Normal.TableHeader";
            this.textBox14.Value = "Direct";
            // 
            // textBox6
            // 
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521354675293D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox6.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox6.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox6.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox6.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox6.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox6.Style.Font.Name = "Century Gothic";
            this.textBox6.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox6.StyleName = "Normal.TableHeader";
            this.textBox6.Value = "Callback note";
            // 
            // textBox4
            // 
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.820521354675293D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox4.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox4.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox4.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox4.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox4.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox4.Style.Font.Name = "Century Gothic";
            this.textBox4.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox4.StyleName = "Normal.TableHeader";
            this.textBox4.Value = "Transfer";
            // 
            // textBox22
            // 
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.6601197719573975D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox22.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox22.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox22.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox22.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox22.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox22.Style.Font.Name = "Century Gothic";
            this.textBox22.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox22.StyleName = "Normal.TableHeader";
            this.textBox22.Value = "Total";
            // 
            // textBox38
            // 
            this.textBox38.Name = "textBox38";
            this.textBox38.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.356196880340576D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox38.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox38.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox38.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox38.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox38.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox38.Style.Font.Name = "Century Gothic";
            this.textBox38.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox38.StyleName = "Normal.TableHeader";
            this.textBox38.Value = "Location";
            // 
            // textBox39
            // 
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.353851318359375D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox39.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox39.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox39.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox39.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox39.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox39.Style.Font.Name = "Century Gothic";
            this.textBox39.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox39.StyleName = "Normal.TableHeader";
            this.textBox39.Value = "Within standard";
            // 
            // textBox40
            // 
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.353851318359375D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox40.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox40.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox40.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox40.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox40.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox40.Style.Font.Name = "Century Gothic";
            this.textBox40.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox40.StyleName = "Normal.TableHeader";
            this.textBox40.Value = "Outside standard";
            // 
            // textBox43
            // 
            this.textBox43.Name = "textBox43";
            this.textBox43.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.171058654785156D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox43.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox43.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox43.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox43.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox43.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox43.Style.Font.Name = "Century Gothic";
            this.textBox43.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox43.StyleName = "Normal.TableHeader";
            this.textBox43.Value = "Total";
            // 
            // textBox47
            // 
            this.textBox47.Name = "textBox47";
            this.textBox47.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.356196880340576D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox47.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox47.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox47.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox47.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox47.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox47.Style.Font.Name = "Century Gothic";
            this.textBox47.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox47.StyleName = "Normal.TableHeader";
            this.textBox47.Value = "Location";
            // 
            // textBox48
            // 
            this.textBox48.Name = "textBox48";
            this.textBox48.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.353851318359375D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox48.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox48.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox48.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox48.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox48.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox48.Style.Font.Name = "Century Gothic";
            this.textBox48.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox48.StyleName = "Normal.TableHeader";
            this.textBox48.Value = "Within standard";
            // 
            // textBox49
            // 
            this.textBox49.Name = "textBox49";
            this.textBox49.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.353851318359375D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox49.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox49.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox49.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox49.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox49.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox49.Style.Font.Name = "Century Gothic";
            this.textBox49.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox49.StyleName = "Normal.TableHeader";
            this.textBox49.Value = "Outside standard";
            // 
            // textBox50
            // 
            this.textBox50.Name = "textBox50";
            this.textBox50.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.171058654785156D), Telerik.Reporting.Drawing.Unit.Cm(0.762000560760498D));
            this.textBox50.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox50.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox50.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox50.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox50.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox50.Style.Font.Name = "Century Gothic";
            this.textBox50.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox50.StyleName = "Normal.TableHeader";
            this.textBox50.Value = "Total";
            // 
            // textBox53
            // 
            this.textBox53.Name = "textBox53";
            this.textBox53.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.26811593770980835D));
            this.textBox53.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox53.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            this.textBox53.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox53.Value = "= Fields.Period";
            // 
            // textBox55
            // 
            this.textBox55.Name = "textBox55";
            this.textBox55.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(1.100000023841858D), Telerik.Reporting.Drawing.Unit.Inch(0.23188406229019165D));
            this.textBox55.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox55.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox55.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox55.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox55.Value = "= Fields.Location";
            // 
            // textBox56
            // 
            this.textBox56.Name = "textBox56";
            InitializeEmployeeSummaryCallbackAndQuestionTableHeaders();
            InitializeHeaderAndContactsPerDay();
            InitializeContactsPerChannelAndHandling();
            InitializePhoneSectionAndEmailHandlingTime();
            InitializeEmailTopicsAndQuestionAnswer();
            InitializeChannelAnswerTableAndCallbackNotes();
            InitializeCallbackAttemptsCasesPopularProductsAndFaqs();
            InitializeEmployeeAndQuestionSummaries();
            InitializeProductAndThemeEmployeeSummaries();
            InitializePopularThemepagesAndSocialMedia();
            InitializeChartAxesAndPageFooter();
            InitializeCoordinateSystemsParametersAndStyles();
        }

        #endregion
    }
}
