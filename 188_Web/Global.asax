<%@ Application Inherits="Dorneno.Kcs.Persons.Web.RebusWeb" Language="C#" %>
