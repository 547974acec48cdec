<%@ Control Language="C#" Inherits="Dorneno.TorraDex.BookRangeCtl" %>
<%-- The plainest markup of the control Dorneno.TorraDex.BookRangeCtl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:HiddenField ID="hfSessionState" runat="server" />
<div id="divBreadCrumb" runat="server"></div>
