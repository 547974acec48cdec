namespace MideTec
{
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    using System;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    /// <summary>
    /// The main page's list frame (ListBody.aspx): the items of the book to show, as DornenoCommon.GetCurrentBook works it out
    /// (the menu category's stored book, else PARENTKEY), in the page's book table.
    /// </summary>
    public class ListBody : DornenoBasePage
    {
        protected DornenoScriptManager smListBody;
        protected HiddenField hdnParentKey;
        protected HiddenField hdnChildType;
        protected HiddenField hdnCurrentItemKey;
        protected HiddenField hdnEvent;
        protected HiddenField hdnSearchType;
        protected HiddenField hdnScrollPos;
        protected HiddenField hdnStrictFilterBook;
        protected HiddenField hdnIsExclusiveDocumentRootBook;
        protected HiddenField hdnFolderDropDownSel;
        protected HiddenField hdnCaseDocumentDropDownSelKey;
        protected DornenoBookTable dbtList;
        protected HtmlForm ListBodyForm;

        protected void Page_Init(object sender, EventArgs e)
        {
            string sCategory = string.Empty, sParentKey, sChildType;
            DornenoCommon.GetCurrentBook(string.Empty, ref sCategory, out sParentKey, out sChildType);
            dbtList.MaxRows = DornenoApp.User.ListPageSize;
            dbtList.ShownInListBody = true;
            dbtList.ItemType = sChildType;
            dbtList.BookKey = sParentKey;
            hdnParentKey.Value = sParentKey;
            hdnChildType.Value = sChildType;
        }
    }
}
