<%@ Control Language="C#" Inherits="Dorneno.SydaFen.MideTecPartBase" %>
<%-- The plainest markup of the control Dorneno.SydaFen.MideTecPartBase (no compiled class or markup of it is in any file): the controls its code-behind binds. --%>
