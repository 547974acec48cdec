<%@ Control Language="C#" Inherits="Dorneno.TorraDex.DornenoScanTree" %>
<%-- The plainest markup of the control Dorneno.TorraDex.DornenoScanTree (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<div id="ScanTreeContainerDiv" runat="server"></div>
<asp:Literal ID="TreeView" runat="server" />
