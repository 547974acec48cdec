<%@ WebHandler Language="C#" Class="Dorneno.Kcs.Web.HealthCheck" %>
