<%@ Control Language="C#" Inherits="Dorneno.TorraDex.DornenoCharFilterCombo" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the control Dorneno.TorraDex.DornenoCharFilterCombo (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<asp1:DornenoDropDownList ID="ddlRanges" runat="server" />
