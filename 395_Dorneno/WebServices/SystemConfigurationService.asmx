<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.SystemConfigurationService, QuanoBex" %>
