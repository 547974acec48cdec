namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SydaFen {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SydaFen() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.SydaFen", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AboutUs_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("AboutUs_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string ActionInfo_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("ActionInfo_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string ActivityInfo_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("ActivityInfo_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string AddFavorite_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("AddFavorite_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string AdvancedSearchButtonText {
            get {
                return ResourceManager.GetString("AdvancedSearchButtonText", resourceCulture);
            }
        }
        
        internal static string AdvancedSearch_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("AdvancedSearch_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string Anonymize_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("Anonymize_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string AnswerText {
            get {
                return ResourceManager.GetString("AnswerText", resourceCulture);
            }
        }
        
        internal static string BulkActionText {
            get {
                return ResourceManager.GetString("BulkActionText", resourceCulture);
            }
        }
        
        internal static string BulkAction_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("BulkAction_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string BulkAction_PopupHomeButtonText {
            get {
                return ResourceManager.GetString("BulkAction_PopupHomeButtonText", resourceCulture);
            }
        }
        
        internal static string Bulk_Close {
            get {
                return ResourceManager.GetString("Bulk_Close", resourceCulture);
            }
        }
        
        internal static string Bulk_RefreshMainWindow {
            get {
                return ResourceManager.GetString("Bulk_RefreshMainWindow", resourceCulture);
            }
        }
        
        internal static string Bulk_RefreshOverviewButton {
            get {
                return ResourceManager.GetString("Bulk_RefreshOverviewButton", resourceCulture);
            }
        }
        
        internal static string Bulk_RefreshOverviewWindow {
            get {
                return ResourceManager.GetString("Bulk_RefreshOverviewWindow", resourceCulture);
            }
        }
        
        internal static string Bulk_ResultHeader {
            get {
                return ResourceManager.GetString("Bulk_ResultHeader", resourceCulture);
            }
        }
        
        internal static string CancelSearch {
            get {
                return ResourceManager.GetString("CancelSearch", resourceCulture);
            }
        }
        
        internal static string Cancel_Button_Text {
            get {
                return ResourceManager.GetString("Cancel_Button_Text", resourceCulture);
            }
        }
        
        internal static string CatchwordSearchButtonText {
            get {
                return ResourceManager.GetString("CatchwordSearchButtonText", resourceCulture);
            }
        }
        
        internal static string Catchword_btnClearText {
            get {
                return ResourceManager.GetString("Catchword_btnClearText", resourceCulture);
            }
        }
        
        internal static string Catchword_btnSearchText {
            get {
                return ResourceManager.GetString("Catchword_btnSearchText", resourceCulture);
            }
        }
        
        internal static string Catchword_chkGroupAlphabetically {
            get {
                return ResourceManager.GetString("Catchword_chkGroupAlphabetically", resourceCulture);
            }
        }
        
        internal static string Catchword_chkMatchAllText {
            get {
                return ResourceManager.GetString("Catchword_chkMatchAllText", resourceCulture);
            }
        }
        
        internal static string Catchword_chkShowOnlyPreferredTerms {
            get {
                return ResourceManager.GetString("Catchword_chkShowOnlyPreferredTerms", resourceCulture);
            }
        }
        
        internal static string Catchword_CollapseImageToolTip {
            get {
                return ResourceManager.GetString("Catchword_CollapseImageToolTip", resourceCulture);
            }
        }
        
        internal static string Catchword_CtwSearchTitleText {
            get {
                return ResourceManager.GetString("Catchword_CtwSearchTitleText", resourceCulture);
            }
        }
        
        internal static string Catchword_ExpandImageToolTip {
            get {
                return ResourceManager.GetString("Catchword_ExpandImageToolTip", resourceCulture);
            }
        }
        
        internal static string Catchword_lblSearchCtwText {
            get {
                return ResourceManager.GetString("Catchword_lblSearchCtwText", resourceCulture);
            }
        }
        
        internal static string Catchword_lblSearchForText {
            get {
                return ResourceManager.GetString("Catchword_lblSearchForText", resourceCulture);
            }
        }
        
        internal static string ChangePasswordLink {
            get {
                return ResourceManager.GetString("ChangePasswordLink", resourceCulture);
            }
        }
        
        internal static string Checklist_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("Checklist_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string CombineSimilarResultsText {
            get {
                return ResourceManager.GetString("CombineSimilarResultsText", resourceCulture);
            }
        }
        
        internal static string ConfigurePartsButtonText {
            get {
                return ResourceManager.GetString("ConfigurePartsButtonText", resourceCulture);
            }
        }
        
        internal static string Confirm_Button_Text {
            get {
                return ResourceManager.GetString("Confirm_Button_Text", resourceCulture);
            }
        }
        
        internal static string CtwSelectedItemClick {
            get {
                return ResourceManager.GetString("CtwSelectedItemClick", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static string DornenoDateRangeCtl_CreationDate {
            get {
                return ResourceManager.GetString("DornenoDateRangeCtl_CreationDate", resourceCulture);
            }
        }
        
        internal static string DornenoDateRangeCtl_DateCellTooltip {
            get {
                return ResourceManager.GetString("DornenoDateRangeCtl_DateCellTooltip", resourceCulture);
            }
        }
        
        internal static string DornenoDateRangeCtl_LastModified {
            get {
                return ResourceManager.GetString("DornenoDateRangeCtl_LastModified", resourceCulture);
            }
        }
        
        internal static string DornenoDateRangeCtl_YearsText {
            get {
                return ResourceManager.GetString("DornenoDateRangeCtl_YearsText", resourceCulture);
            }
        }
        
        internal static string DornenoPageTitle {
            get {
                return ResourceManager.GetString("DornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string DornenoTagCloudControl_MultipleResultsTooltip {
            get {
                return ResourceManager.GetString("DornenoTagCloudControl_MultipleResultsTooltip", resourceCulture);
            }
        }
        
        internal static string DornenoTagCloudControl_SingleResultTooltip {
            get {
                return ResourceManager.GetString("DornenoTagCloudControl_SingleResultTooltip", resourceCulture);
            }
        }
        
        internal static string DefaultButton_ConfirmationMessage {
            get {
                return ResourceManager.GetString("DefaultButton.ConfirmationMessage", resourceCulture);
            }
        }
        
        internal static string DownloadFile_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("DownloadFile_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string EditFormGrid_ViewEquFolders {
            get {
                return ResourceManager.GetString("EditFormGrid_ViewEquFolders", resourceCulture);
            }
        }
        
        internal static string EditFormGrid_ViewMainFolders {
            get {
                return ResourceManager.GetString("EditFormGrid_ViewMainFolders", resourceCulture);
            }
        }
        
        internal static string EditFormGrid_ViewSubFolders {
            get {
                return ResourceManager.GetString("EditFormGrid_ViewSubFolders", resourceCulture);
            }
        }
        
        internal static string EmptyItemSelectBookInfo {
            get {
                return ResourceManager.GetString("EmptyItemSelectBookInfo", resourceCulture);
            }
        }
        
        internal static string ExecuteButtonText {
            get {
                return ResourceManager.GetString("ExecuteButtonText", resourceCulture);
            }
        }
        
        internal static string ExecuteMergeButtonText {
            get {
                return ResourceManager.GetString("ExecuteMergeButtonText", resourceCulture);
            }
        }
        
        internal static string FavoritesButtonText {
            get {
                return ResourceManager.GetString("FavoritesButtonText", resourceCulture);
            }
        }
        
        internal static string FeedBackPage_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("FeedBackPage_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string FileVersion_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("FileVersion_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string FolderTabs_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("FolderTabs_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string FolderTabs_PopupHomeButtonText {
            get {
                return ResourceManager.GetString("FolderTabs_PopupHomeButtonText", resourceCulture);
            }
        }
        
        internal static string GraphSourceBookControl_AllBooks {
            get {
                return ResourceManager.GetString("GraphSourceBookControl_AllBooks", resourceCulture);
            }
        }
        
        internal static string HideSubBookSelection {
            get {
                return ResourceManager.GetString("HideSubBookSelection", resourceCulture);
            }
        }
        
        internal static string HierarchicalDropdown_FilterButtonText {
            get {
                return ResourceManager.GetString("HierarchicalDropdown_FilterButtonText", resourceCulture);
            }
        }
        
        internal static string History_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("History_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string HtmlMail_ADDRESS {
            get {
                return ResourceManager.GetString("HtmlMail_ADDRESS", resourceCulture);
            }
        }
        
        internal static string HtmlMail_Cancel {
            get {
                return ResourceManager.GetString("HtmlMail_Cancel", resourceCulture);
            }
        }
        
        internal static string HtmlMail_CONTACT {
            get {
                return ResourceManager.GetString("HtmlMail_CONTACT", resourceCulture);
            }
        }
        
        internal static string HtmlMail_DOCUMENT {
            get {
                return ResourceManager.GetString("HtmlMail_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string HtmlMail_FieldsList {
            get {
                return ResourceManager.GetString("HtmlMail_FieldsList", resourceCulture);
            }
        }
        
        internal static string HtmlMail_Insert {
            get {
                return ResourceManager.GetString("HtmlMail_Insert", resourceCulture);
            }
        }
        
        internal static string HtmlMail_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("HtmlMail_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string HtmlMail_Preview_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("HtmlMail_Preview_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string HtmlMail_Save {
            get {
                return ResourceManager.GetString("HtmlMail_Save", resourceCulture);
            }
        }
        
        internal static string HtmlMail_SelItemProfile {
            get {
                return ResourceManager.GetString("HtmlMail_SelItemProfile", resourceCulture);
            }
        }
        
        internal static string HtmlMail_SelItemProfileField {
            get {
                return ResourceManager.GetString("HtmlMail_SelItemProfileField", resourceCulture);
            }
        }
        
        internal static string HtmlMail_SelItemProfileType {
            get {
                return ResourceManager.GetString("HtmlMail_SelItemProfileType", resourceCulture);
            }
        }
        
        internal static string InfoButtonText {
            get {
                return ResourceManager.GetString("InfoButtonText", resourceCulture);
            }
        }
        
        internal static string lblChangePasswordMessageText {
            get {
                return ResourceManager.GetString("lblChangePasswordMessageText", resourceCulture);
            }
        }
        
        internal static string LoginText {
            get {
                return ResourceManager.GetString("LoginText", resourceCulture);
            }
        }
        
        internal static string LogoutText {
            get {
                return ResourceManager.GetString("LogoutText", resourceCulture);
            }
        }
        
        internal static string Mail_AddBcc {
            get {
                return ResourceManager.GetString("Mail_AddBcc", resourceCulture);
            }
        }
        
        internal static string Mail_AddCC {
            get {
                return ResourceManager.GetString("Mail_AddCC", resourceCulture);
            }
        }
        
        internal static string Mail_AddReplyTo {
            get {
                return ResourceManager.GetString("Mail_AddReplyTo", resourceCulture);
            }
        }
        
        internal static string Mail_Attachments {
            get {
                return ResourceManager.GetString("Mail_Attachments", resourceCulture);
            }
        }
        
        internal static string Mail_BCC {
            get {
                return ResourceManager.GetString("Mail_BCC", resourceCulture);
            }
        }
        
        internal static string Mail_CC {
            get {
                return ResourceManager.GetString("Mail_CC", resourceCulture);
            }
        }
        
        internal static string Mail_Data {
            get {
                return ResourceManager.GetString("Mail_Data", resourceCulture);
            }
        }
        
        internal static string Mail_Data_All {
            get {
                return ResourceManager.GetString("Mail_Data_All", resourceCulture);
            }
        }
        
        internal static string Mail_Data_Hyperlink {
            get {
                return ResourceManager.GetString("Mail_Data_Hyperlink", resourceCulture);
            }
        }
        
        internal static string Mail_Data_SeqDesc {
            get {
                return ResourceManager.GetString("Mail_Data_SeqDesc", resourceCulture);
            }
        }
        
        internal static string Mail_EmailTo {
            get {
                return ResourceManager.GetString("Mail_EmailTo", resourceCulture);
            }
        }
        
        internal static string Mail_FileOrData_Dontsend {
            get {
                return ResourceManager.GetString("Mail_FileOrData_Dontsend", resourceCulture);
            }
        }
        
        internal static string Mail_Files {
            get {
                return ResourceManager.GetString("Mail_Files", resourceCulture);
            }
        }
        
        internal static string Mail_File_Attach {
            get {
                return ResourceManager.GetString("Mail_File_Attach", resourceCulture);
            }
        }
        
        internal static string Mail_File_Shortcut {
            get {
                return ResourceManager.GetString("Mail_File_Shortcut", resourceCulture);
            }
        }
        
        internal static string Mail_From {
            get {
                return ResourceManager.GetString("Mail_From", resourceCulture);
            }
        }
        
        internal static string Mail_OptionallyStoreEmail {
            get {
                return ResourceManager.GetString("Mail_OptionallyStoreEmail", resourceCulture);
            }
        }
        
        internal static string Mail_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("Mail_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string Mail_PopupHomeButtonText {
            get {
                return ResourceManager.GetString("Mail_PopupHomeButtonText", resourceCulture);
            }
        }
        
        internal static string Mail_RegInfo {
            get {
                return ResourceManager.GetString("Mail_RegInfo", resourceCulture);
            }
        }
        
        internal static string Mail_ReplyTo {
            get {
                return ResourceManager.GetString("Mail_ReplyTo", resourceCulture);
            }
        }
        
        internal static string Mail_SelectFile {
            get {
                return ResourceManager.GetString("Mail_SelectFile", resourceCulture);
            }
        }
        
        internal static string Mail_SendEMail {
            get {
                return ResourceManager.GetString("Mail_SendEMail", resourceCulture);
            }
        }
        
        internal static string Mail_SendMeCopy {
            get {
                return ResourceManager.GetString("Mail_SendMeCopy", resourceCulture);
            }
        }
        
        internal static string Mail_SendSecurely {
            get {
                return ResourceManager.GetString("Mail_SendSecurely", resourceCulture);
            }
        }
        
        internal static string Mail_Subject {
            get {
                return ResourceManager.GetString("Mail_Subject", resourceCulture);
            }
        }
        
        internal static string Mail_To_ValidationError {
            get {
                return ResourceManager.GetString("Mail_To_ValidationError", resourceCulture);
            }
        }
        
        internal static string MergeText {
            get {
                return ResourceManager.GetString("MergeText", resourceCulture);
            }
        }
        
        internal static string NewManualActivity_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("NewManualActivity_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string Next_Button_Text {
            get {
                return ResourceManager.GetString("Next_Button_Text", resourceCulture);
            }
        }
        
        internal static string NoAccess {
            get {
                return ResourceManager.GetString("NoAccess", resourceCulture);
            }
        }
        
        internal static string NoResultsLabel {
            get {
                return ResourceManager.GetString("NoResultsLabel", resourceCulture);
            }
        }
        
        internal static string Ok_Button_Text {
            get {
                return ResourceManager.GetString("Ok_Button_Text", resourceCulture);
            }
        }
        
        internal static string OpenInExcelText {
            get {
                return ResourceManager.GetString("OpenInExcelText", resourceCulture);
            }
        }
        
        internal static string OtherSearchLabelText {
            get {
                return ResourceManager.GetString("OtherSearchLabelText", resourceCulture);
            }
        }
        
        internal static string PasswordExpirationWarning {
            get {
                return ResourceManager.GetString("PasswordExpirationWarning", resourceCulture);
            }
        }
        
        internal static string PendingItemExplorer {
            get {
                return ResourceManager.GetString("PendingItemExplorer", resourceCulture);
            }
        }
        
        internal static string PictureUpload_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("PictureUpload_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string Picture_Upload_PopupHomeButtonText {
            get {
                return ResourceManager.GetString("Picture_Upload_PopupHomeButtonText", resourceCulture);
            }
        }
        
        internal static string PNGViewer_ACTUALSIZE {
            get {
                return ResourceManager.GetString("PNGViewer_ACTUALSIZE", resourceCulture);
            }
        }
        
        internal static string PNGViewer_DELETEMARKING {
            get {
                return ResourceManager.GetString("PNGViewer_DELETEMARKING", resourceCulture);
            }
        }
        
        internal static string PNGViewer_DeleteNoteToolTip {
            get {
                return ResourceManager.GetString("PNGViewer_DeleteNoteToolTip", resourceCulture);
            }
        }
        
        internal static string PNGViewer_FITPAGE {
            get {
                return ResourceManager.GetString("PNGViewer_FITPAGE", resourceCulture);
            }
        }
        
        internal static string PNGViewer_FITTOWIDTH {
            get {
                return ResourceManager.GetString("PNGViewer_FITTOWIDTH", resourceCulture);
            }
        }
        
        internal static string PNGViewer_LOADINGMSG {
            get {
                return ResourceManager.GetString("PNGViewer_LOADINGMSG", resourceCulture);
            }
        }
        
        internal static string PNGViewer_NEWMARKING {
            get {
                return ResourceManager.GetString("PNGViewer_NEWMARKING", resourceCulture);
            }
        }
        
        internal static string PNGViewer_NEWNOTES {
            get {
                return ResourceManager.GetString("PNGViewer_NEWNOTES", resourceCulture);
            }
        }
        
        internal static string PNGViewer_NEXTTHREE {
            get {
                return ResourceManager.GetString("PNGViewer_NEXTTHREE", resourceCulture);
            }
        }
        
        internal static string PNGViewer_OcrToolTip {
            get {
                return ResourceManager.GetString("PNGViewer_OcrToolTip", resourceCulture);
            }
        }
        
        internal static string PNGViewer_OPENPDF {
            get {
                return ResourceManager.GetString("PNGViewer_OPENPDF", resourceCulture);
            }
        }
        
        internal static string PNGViewer_PREVIOUSTHREE {
            get {
                return ResourceManager.GetString("PNGViewer_PREVIOUSTHREE", resourceCulture);
            }
        }
        
        internal static string PNGViewer_ROTATELEFT {
            get {
                return ResourceManager.GetString("PNGViewer_ROTATELEFT", resourceCulture);
            }
        }
        
        internal static string PNGViewer_ROTATERIGHT {
            get {
                return ResourceManager.GetString("PNGViewer_ROTATERIGHT", resourceCulture);
            }
        }
        
        internal static string PNGViewer_SAVENOTES {
            get {
                return ResourceManager.GetString("PNGViewer_SAVENOTES", resourceCulture);
            }
        }
        
        internal static string PNGViewer_SHOWMARKINGS {
            get {
                return ResourceManager.GetString("PNGViewer_SHOWMARKINGS", resourceCulture);
            }
        }
        
        internal static string PNGViewer_SHOWNOTES {
            get {
                return ResourceManager.GetString("PNGViewer_SHOWNOTES", resourceCulture);
            }
        }
        
        internal static string PNGViewer_ZOOMIN {
            get {
                return ResourceManager.GetString("PNGViewer_ZOOMIN", resourceCulture);
            }
        }
        
        internal static string PNGViewer_ZOOMOUT {
            get {
                return ResourceManager.GetString("PNGViewer_ZOOMOUT", resourceCulture);
            }
        }
        
        internal static string PostponementOverview_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("PostponementOverview_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string Postponement_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("Postponement_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string PrintButtonText {
            get {
                return ResourceManager.GetString("PrintButtonText", resourceCulture);
            }
        }
        
        internal static string Progress_ShowResult {
            get {
                return ResourceManager.GetString("Progress_ShowResult", resourceCulture);
            }
        }
        
        internal static string QRLOGON_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("QRLOGON_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string QRSplitterPageCreator_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("QRSplitterPageCreator_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string QRSplitterPageCreator_PopupHomeButtonText {
            get {
                return ResourceManager.GetString("QRSplitterPageCreator_PopupHomeButtonText", resourceCulture);
            }
        }
        
        internal static string RefreshButtonText {
            get {
                return ResourceManager.GetString("RefreshButtonText", resourceCulture);
            }
        }
        
        internal static string RenameFavorite_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("RenameFavorite_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string Report_PopupDornenoPageTitle1 {
            get {
                return ResourceManager.GetString("Report_PopupDornenoPageTitle1", resourceCulture);
            }
        }
        
        internal static string Report_PopupHomeButtonText1 {
            get {
                return ResourceManager.GetString("Report_PopupHomeButtonText1", resourceCulture);
            }
        }
        
        internal static string ResizeVisualizationPanel {
            get {
                return ResourceManager.GetString("ResizeVisualizationPanel", resourceCulture);
            }
        }
        
        internal static string ResultTooltipText {
            get {
                return ResourceManager.GetString("ResultTooltipText", resourceCulture);
            }
        }
        
        internal static string SaveButtonText {
            get {
                return ResourceManager.GetString("SaveButtonText", resourceCulture);
            }
        }
        
        internal static string SearchAddress_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SearchAddress_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SearchAll_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SearchAll_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SearchConditionText {
            get {
                return ResourceManager.GetString("SearchConditionText", resourceCulture);
            }
        }
        
        internal static string SearchConditionValues {
            get {
                return ResourceManager.GetString("SearchConditionValues", resourceCulture);
            }
        }
        
        internal static string SearchForLabelText {
            get {
                return ResourceManager.GetString("SearchForLabelText", resourceCulture);
            }
        }
        
        internal static string SearchIncludeBlobsText {
            get {
                return ResourceManager.GetString("SearchIncludeBlobsText", resourceCulture);
            }
        }
        
        internal static string SearchItemTypeTexts {
            get {
                return ResourceManager.GetString("SearchItemTypeTexts", resourceCulture);
            }
        }
        
        internal static string SearchItemTypeValues {
            get {
                return ResourceManager.GetString("SearchItemTypeValues", resourceCulture);
            }
        }
        
        internal static string SearchKeywordText {
            get {
                return ResourceManager.GetString("SearchKeywordText", resourceCulture);
            }
        }
        
        internal static string SearchPhone_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SearchPhone_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SearchResults_ItemCountText {
            get {
                return ResourceManager.GetString("SearchResults_ItemCountText", resourceCulture);
            }
        }
        
        internal static string SearchShowThumbnailsText {
            get {
                return ResourceManager.GetString("SearchShowThumbnailsText", resourceCulture);
            }
        }
        
        internal static string SearchTypeLabelText {
            get {
                return ResourceManager.GetString("SearchTypeLabelText", resourceCulture);
            }
        }
        
        internal static string SelectAddressContact_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SelectAddressContact_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SelectDocument_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SelectDocument_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SelectFile_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SelectFile_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SelectFile_PopupHomeButtonText {
            get {
                return ResourceManager.GetString("SelectFile_PopupHomeButtonText", resourceCulture);
            }
        }
        
        internal static string SelectSearchFromHistory {
            get {
                return ResourceManager.GetString("SelectSearchFromHistory", resourceCulture);
            }
        }
        
        internal static string SendDigital_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SendDigital_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SendHTMLMail_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SendHTMLMail_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SendHTMLMail_PopupHomeButtonText {
            get {
                return ResourceManager.GetString("SendHTMLMail_PopupHomeButtonText", resourceCulture);
            }
        }
        
        internal static string Send_Button_Text {
            get {
                return ResourceManager.GetString("Send_Button_Text", resourceCulture);
            }
        }
        
        internal static string ShowFilePopup_PrintCheckUncheckOptionText {
            get {
                return ResourceManager.GetString("ShowFilePopup_PrintCheckUncheckOptionText", resourceCulture);
            }
        }
        
        internal static string ShowFilePopup_PrintFolderDataText {
            get {
                return ResourceManager.GetString("ShowFilePopup_PrintFolderDataText", resourceCulture);
            }
        }
        
        internal static string ShowFile_ContinueMergeLinkText {
            get {
                return ResourceManager.GetString("ShowFile_ContinueMergeLinkText", resourceCulture);
            }
        }
        
        internal static string ShowFile_OpenFileLinkText {
            get {
                return ResourceManager.GetString("ShowFile_OpenFileLinkText", resourceCulture);
            }
        }
        
        internal static string ShowFile_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("ShowFile_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string ShowFile_PopupHomeButtonText {
            get {
                return ResourceManager.GetString("ShowFile_PopupHomeButtonText", resourceCulture);
            }
        }
        
        internal static string ShowSubBookSelection {
            get {
                return ResourceManager.GetString("ShowSubBookSelection", resourceCulture);
            }
        }
        
        internal static string SignFiles_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SignFiles_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string Sign_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("Sign_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SortItems_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SortItems_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SortItems_PopupHomeButtonText {
            get {
                return ResourceManager.GetString("SortItems_PopupHomeButtonText", resourceCulture);
            }
        }
        
        internal static string SubBookSearch {
            get {
                return ResourceManager.GetString("SubBookSearch", resourceCulture);
            }
        }
        
        internal static string SupportPage_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SupportPage_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SystemInfo_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("SystemInfo_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string SystemInfo_PopupHomeButtonText {
            get {
                return ResourceManager.GetString("SystemInfo_PopupHomeButtonText", resourceCulture);
            }
        }
        
        internal static string TabName {
            get {
                return ResourceManager.GetString("TabName", resourceCulture);
            }
        }
        
        internal static string UpdateProgress {
            get {
                return ResourceManager.GetString("UpdateProgress", resourceCulture);
            }
        }
        
        internal static string UserDataButtonText {
            get {
                return ResourceManager.GetString("UserDataButtonText", resourceCulture);
            }
        }
        
        internal static string ViewChangeHistory {
            get {
                return ResourceManager.GetString("ViewChangeHistory", resourceCulture);
            }
        }
        
        internal static string VisualizationDescriptions {
            get {
                return ResourceManager.GetString("VisualizationDescriptions", resourceCulture);
            }
        }
        
        internal static string VisualizationNames {
            get {
                return ResourceManager.GetString("VisualizationNames", resourceCulture);
            }
        }
        
        internal static string VisualizationOptionsLabelText {
            get {
                return ResourceManager.GetString("VisualizationOptionsLabelText", resourceCulture);
            }
        }
        
        internal static string XmlSchema_PopupDornenoPageTitle {
            get {
                return ResourceManager.GetString("XmlSchema_PopupDornenoPageTitle", resourceCulture);
            }
        }
        
        internal static string XmlSchema_PopupHomeButtonText {
            get {
                return ResourceManager.GetString("XmlSchema_PopupHomeButtonText", resourceCulture);
            }
        }
    }
}
