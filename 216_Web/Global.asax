<%@ Application Inherits="Dorneno.Kcs.Chat.Web.RebusWeb" Language="C#" %>
