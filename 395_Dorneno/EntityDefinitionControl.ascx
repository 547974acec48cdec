<%@ Control Language="C#" Inherits="EntityDefinitionControl" %>
<%@ Register TagPrefix="uc" TagName="TabControl" Src="~/TabControl.ascx" %>
<%-- The plainest markup of the control EntityDefinitionControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<uc:TabControl ID="tbEntityDefinition" runat="server" />
