<%@ Control Language="C#" Inherits="Dorneno.SydaFen.DornenoViewReportControl" %>
<%@ Register TagPrefix="asp1" Namespace="ASP" Assembly="ASP" %>
<%-- The plainest markup of the control Dorneno.SydaFen.DornenoViewReportControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
<div id="wpSettings_top" runat="server"></div>
<asp:Label ID="lblSelectReport" runat="server" />
<asp1:DornenoDropDownList ID="ddlReport" runat="server" />
<asp:Label ID="lblNoReport" runat="server" />
<asp:Label ID="lblReportNotFound" runat="server" />
