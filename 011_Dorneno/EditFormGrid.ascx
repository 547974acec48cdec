<%@ Control Language="C#" Inherits="Dorneno.TorraDex.EditFormGrid" %>
<%-- The plainest markup of the control Dorneno.TorraDex.EditFormGrid (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
