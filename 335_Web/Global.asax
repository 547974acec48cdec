<%@ Application Inherits="Dorneno.Kcs.Baskets.Web.RebusWeb" Language="C#" %>
