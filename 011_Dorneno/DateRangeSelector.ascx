<%@ Control Language="C#" Inherits="Dorneno.TorraDex.DateRangeSelector" %>
<%@ Register TagPrefix="cc1" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- The plainest markup of the control Dorneno.TorraDex.DateRangeSelector (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:CheckBox ID="CheckBoxSpecificTime" runat="server" />
<asp:Label ID="label" runat="server" />
<div id="Calendar" runat="server"></div>
<asp:Label ID="lblStartDate" runat="server" />
<asp:TextBox ID="txtExpectedStartDate" runat="server" />
<asp:Button ID="btnSelectStartdate" runat="server" />
<cc1:CalendarExtender ID="cexStartDatePicker" runat="server" />
<asp:Label ID="lblEndDate" runat="server" />
<asp:TextBox ID="txtExpectedEndDate" runat="server" />
<asp:Button ID="btnSelectEndDate" runat="server" />
<cc1:CalendarExtender ID="cexEndDatePicker" runat="server" />
<asp:HiddenField ID="hidDateRangeTreeNodeId" runat="server" />
<asp:HiddenField ID="hidTreeValue" runat="server" />
<asp:TreeView ID="DateTree" runat="server" />
