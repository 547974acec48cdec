<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.EntityDefinitionService, QuanoBex" %>
