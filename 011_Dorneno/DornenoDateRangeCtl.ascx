<%@ Control Language="C#" Inherits="Dorneno.TorraDex.DateRangeCtl" %>
<%-- The plainest markup of the control Dorneno.TorraDex.DateRangeCtl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:DropDownList ID="cmbDateType" runat="server"><asp:ListItem ID="liCreationDate" runat="server" /><asp:ListItem ID="liLastModified" runat="server" /></asp:DropDownList>
<div id="divBreadCrumb" runat="server"></div>
