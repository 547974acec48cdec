<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.ListDataService, QuanoBex" %>
