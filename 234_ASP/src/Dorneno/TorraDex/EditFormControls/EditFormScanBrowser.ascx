<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="EditFormScanBrowser.ascx.cs" Inherits="Dorneno.TorraDex.EditFormControls.EditFormScanBrowser" ClassName="EditFormControls.EditFormScanBrowser" %>
<div style="white-space:nowrap;width:100%">
<asp:HiddenField ID="hidCurrentScanKey" runat="server" />
  <table id='tblScanPageBrowseButtons'><tr> 
  <td><asp:ImageButton ID="btnFirst" runat="server" Width="16px" Height="16px" ImageUrl="images/first.gif" />
  <asp:ImageButton ID="btnPrevious" runat="server" Width="16px" Height="16px" ImageUrl="images/previous.gif" />
  <asp:ImageButton ID="btnNext" runat="server" Width="16px" Height="16px" ImageUrl="images/next.gif" />
  <asp:ImageButton ID="btnLast" runat="server" Width="16px" Height="16px" ImageUrl="images/last.gif" />
  <asp:Label ID="lblScanPage" runat="server">Scan page 1 of 1</asp:Label>
  <asp:ImageButton ID="btnDelete" runat="server" Width="16px" Height="16px" ImageUrl="images/delete.gif" /></td> 
  </tr></table>
  <asp:TextBox ID="txtFldValue" runat="server" onkeydown="EditFieldKeyDown(this,event)" onkeyup="ScanMemoFieldKeyUp(this,event)" CssClass="editformfield" AutoPostBack="false" Rows="4" Columns="82" TextMode="MultiLine"></asp:TextBox>
  <pre id="preBodyText" runat="server" class="editformbody"></pre> 
</div>
