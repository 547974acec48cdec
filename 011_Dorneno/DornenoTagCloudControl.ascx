<%@ Control Language="C#" Inherits="Dorneno.TorraDex.DornenoTagCloudControl" %>
<%@ Register TagPrefix="cc1" Namespace="VRK.Controls" Assembly="VRK.Controls" %>
<%-- The plainest markup of the control Dorneno.TorraDex.DornenoTagCloudControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp:HiddenField ID="hfSessionState" runat="server" />
<asp:ObjectDataSource ID="odsCloud" runat="server" TypeName="Dorneno.TorraDex.TagCloudItems" OnObjectCreating="odsCloud_ObjectCreating" />
<cc1:Cloud ID="c1" runat="server" DataSourceID="odsCloud" />
