<%@ Control Language="C#" Inherits="MenuControl" %>
<%@ Register TagPrefix="cc1" Namespace="QuanoBex.Controls" Assembly="QuanoBex" %>
<%-- The plainest markup of the control MenuControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<cc1:AdminTreeView ID="TreeMenu" runat="server" />
