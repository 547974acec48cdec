<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.ConfigurationEditorService, QuanoBex" %>
