<%@ Control Language="C#" Inherits="Dorneno.TorraDex.BulkControls.DornenoModifyItemsControl" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the control Dorneno.TorraDex.BulkControls.DornenoModifyItemsControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<div id="divMain" runat="server"></div>
<asp1:EditForm ID="MainEditForm" runat="server" />
<asp:Button ID="btnModifyItem" runat="server" />
