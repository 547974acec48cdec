<%@ Control Language="C#" Inherits="MideTec.DornenoReportsControl" %>
<%-- The plainest markup of the control MideTec.DornenoReportsControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
