<%@ Control Language="C#" Inherits="Dorneno.TorraDex.EditFormControls.EditFormScanBrowser" %>
<%-- The plainest markup of the control Dorneno.TorraDex.EditFormControls.EditFormScanBrowser (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:HiddenField ID="hidCurrentScanKey" runat="server" />
<asp:ImageButton ID="btnFirst" runat="server" />
<asp:ImageButton ID="btnPrevious" runat="server" />
<asp:ImageButton ID="btnNext" runat="server" />
<asp:ImageButton ID="btnLast" runat="server" />
<asp:Label ID="lblScanPage" runat="server" />
<asp:ImageButton ID="btnDelete" runat="server" />
<asp:TextBox ID="txtFldValue" runat="server" />
<div id="preBodyText" runat="server"></div>
