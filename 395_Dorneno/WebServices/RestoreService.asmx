<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.RestoreService, QuanoBex" %>
