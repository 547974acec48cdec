<%@ Control Language="C#" Inherits="Dorneno.TorraDex.VersionManagementControl" %>
<%-- The plainest markup of the control Dorneno.TorraDex.VersionManagementControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<input type="hidden" id="inpSelectedRowID" runat="server" />
<input type="hidden" id="inpSelectedVersionNumber" runat="server" />
<input type="hidden" id="inpRollbackConfirmationQuestion" runat="server" />
<input type="hidden" id="inpGetHighestRowSelectedMsg" runat="server" />
<input type="hidden" id="inpGetNoRowSelectedMsg" runat="server" />
<table><tr id="trLocked" runat="server"></tr></table>
<asp:Label ID="lblLocked" runat="server" />
<table id="tblVersions" runat="server"></table>
<asp:Button ID="btn_OpenFileVersion" runat="server" />
<asp:Button ID="btn_RollbackFileVersion" runat="server" />
