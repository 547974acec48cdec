<%@ Control Language="C#" Inherits="Dorneno.TorraDex.BulkControls.DornenoDeleteItemsControl" %>
<%-- The plainest markup of the control Dorneno.TorraDex.BulkControls.DornenoDeleteItemsControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<div id="divMain" runat="server"></div>
<asp:Label ID="lblDelete" runat="server" />
<asp:Label ID="lblDeleteWarning" runat="server" />
<asp:Button ID="btnDeleteItem" runat="server" />
