<%@ Control Language="C#" Inherits="MideTec.DornenoBookCounters" %>
<%-- The plainest markup of the control MideTec.DornenoBookCounters (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
