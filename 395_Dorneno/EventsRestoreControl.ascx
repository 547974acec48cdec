<%@ Control Language="C#" Inherits="EventsRestoreControl" %>
<%-- The plainest markup of the control EventsRestoreControl (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
