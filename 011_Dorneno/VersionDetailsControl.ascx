<%@ Control Language="C#" Inherits="Dorneno.TorraDex.VersionDetailsControl" %>
<%-- The plainest markup of the control Dorneno.TorraDex.VersionDetailsControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<table id="tblDetails" runat="server"></table>
